/*
 * Lets a test dialog drive a reader client: it reacts to tag-report events and runs button
 * handlers that read or write reader settings. Subscribe and CancelSubscribe attach and detach the
 * report handlers on the shared client. The log handler counts successful reports in cycleCount
 * and pulses signalLock once logThreshold is reached, which wakes any thread waiting on that lock.
 * Most buttons build a message, send it synchronously, treat RtCode 0 as success and show a tip.
 * Longer work runs on the thread pool, and FinishWork and LocalizeButton bring the result back to
 * the UI thread.
 */
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Protocol.GxHub;
using DrataVel.Reader.Api.Utility;
using DrataVel.Reader.Language;
using System;
using System.Threading;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTest : FrmBaseDialog
    {
        public void Subscribe()
        {
            // The delegates are kept in fields so that CancelSubscribe can remove these same
            // instances later; an event is only unsubscribed by a delegate equal to the one that
            // was added.
            logHandler = new delegateEncapedTagEpcLog(OnEncapedTagEpcLog);
            client.OnEncapedTagEpcLog += logHandler;
            overHandler = new delegateEncapedTagEpcOver(delegateEncapedTagEpcOver);
            client.OnEncapedTagEpcOver+=overHandler;
        }

        public void CancelSubscribe()
        {
            // Each removal is guarded separately, so calling this before Subscribe has ever run
            // only skips the null handlers.
            if (logHandler != null)
            {
                client.OnEncapedTagEpcLog -= logHandler;
            }
            if (overHandler != null)
            {
                client.OnEncapedTagEpcOver -= overHandler;
            }
        }

        public void OnEncapedTagEpcLog(EncapedLogBaseEpcInfo msg)
        {
            try
            {
                // Only reports with Result 0 are counted; a null message or a failed read leaves
                // cycleCount unchanged.
                if (msg == null || msg.logBaseEpcInfo.Result != 0)
                {
                    return;
                }
                cycleCount++;

                // With logThreshold 10, the tenth good report pulses the lock, and so does every
                // report after it, because cycleCount is not reset here.
                if (cycleCount >= logThreshold)
                {
                    // Monitor.Pulse may only be called while holding the lock, so the lock is
                    // entered just for the pulse; it wakes one thread waiting in Monitor.Wait on
                    // signalLock.
                    lock (signalLock)
                    {
                        Monitor.Pulse(signalLock);
                    }
                }
            }
            catch
            {
                // Any exception while reading the report is reduced to a debug message, so a bad
                // report never escapes to the event source.
                WriteChipTestDebugMsg("芯片测试：上报记录解析出错。");
            }
        }

        public void delegateEncapedTagEpcOver(EncapedLogBaseEpcOver msg)
        {

        }

        private void OnGetVersionClick(object sender, EventArgs e)
        {
            try
            {
                MsgHubGetVersion m = new MsgHubGetVersion();
                // Sent through the hub with a 3000 ms timeout; any exception, such as no client,
                // is swallowed by the empty catch below.
                client.SendHubSynMsg(m, 3000);
                if (m.RtCode == 0)
                {
                    string Ver = "";
                    Ver = m.Ver1.ToString() + "." + m.Ver2.ToString() + "." + m.Ver3.ToString() + "." + m.Ver4.ToString();
                    ShowTip(Ver, 2000);
                }
            }
            catch
            {

            }
        }

        private void OnSetPowerClick(object sender, EventArgs e)
        {
            try
            {
                // A stop is sent first without waiting for a reply, before the power message is
                // sent and its reply awaited.
                client.SendUnsynMsg(new MsgBaseStop());
                DrataVel.Reader.Api.Protocol.Gx.MsgBaseSetPower m = new MsgBaseSetPower();
                m.DicPower = new System.Collections.Generic.Dictionary<byte, byte>();
                // The power dictionary gets a single entry, key 1 with value 24.
                m.DicPower.Add(1, 24);
                client.SendSynMsg(m);
                // The return code is shown whether or not it is 0, so a failure appears as its
                // numeric code inside the tip.
                ShowTip(DefaultTip9Back + m.RtCode.ToString() + DefaultTip10Back, 2000);
            }
            catch { }
        }

        private void OnLoadSerialParamClick(object sender, EventArgs e)
        {
            try
            {
                MsgAppGetSerialParam m = new MsgAppGetSerialParam();
                // Waits up to 1500 ms; on RtCode 0 the reply's baud-rate index selects the combo
                // item directly, so the combo's item order must match the reader's index order.
                client.SendSynMsg(m, 1500);
                if (m.RtCode == 0)
                {
                    baudrateCombo.SelectedIndex = m.BaudrateIndex;
                    rs485AddressBox.Text = m.Rs485Address.ToString();
                }
            }
            catch { }
        }

        private void OnSaveSerialParamClick(object sender, EventArgs e)
        {
            try
            {
                MsgAppSetSerialParam m = new MsgAppSetSerialParam();
                // Both a baud-rate selection and a non-empty address are required; otherwise only
                // a prompt is shown and nothing is sent.
                if (baudrateCombo.SelectedIndex >= 0 && !string.IsNullOrEmpty(rs485AddressBox.Text))
                {
                    m.BaudrateIndex = (byte)baudrateCombo.SelectedIndex;
                    // byte.Parse throws on non-numeric text or on values above 255, and the empty
                    // catch then drops the save with no message.
                    m.Rs485Address = byte.Parse(rs485AddressBox.Text);
                    client.SendSynMsg(m);
                    if (m.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                }
                else
                {
                    ShowTip(RCL.Val("请输入完整数据"), 2000);
                }
            }
            catch { }
        }


        private void OnRunClick(object sender, EventArgs e)
        {
            // The button stays disabled until FinishWork runs, which keeps a second click from
            // queuing the settings work twice.
            actionButton.Enabled = false;
            actionButton.Text = DefaultTip30Back;
            ThreadPool.QueueUserWorkItem(ApplyReaderSettings);
        }

        private void FinishWork(string message)
        {
            // FinishWork can be called from a pool thread; it then re-queues itself on the UI
            // thread, because controls may only be changed there.
            if (InvokeRequired == true)
            {
                BeginInvoke(new Action<string>(FinishWork), message);
            }
            else
            {
                ShowTip(message, 2000);
                this.actionButton.Enabled = true;
                this.actionButton.Text = DefaultTip16Back;
            }
        }

        private void OnJobButtonClick(object sender, EventArgs e)
        {
            ButtonJob job = new ButtonJob();
            job.owner = this;
            // A missing client is loaded before the job starts, so the job runs against a client.
            if (client == null)
            {
                LoadClient();
            }

            job.srcBtn = sender as Button;
            job.srcBtn.Enabled = false;
            job.srcBtn.Text = "处理中...";
            // HandleClick runs off the UI thread; the button stays disabled until it is restored
            // on the UI thread.
            ThreadPool.QueueUserWorkItem(job.HandleClick);
        }

        private string LocalizeButton(Button finishBtn, string finishTip)
        {
            // Off the UI thread, the call is queued with BeginInvoke and returns "" at once
            // without waiting, so the return value is always "" and carries no result.
            if (InvokeRequired == true)
            {
                BeginInvoke(new Func<Button, string, string>(LocalizeButton), finishBtn, finishTip);
            }
            else
            {
                // Each known button gets its normal label back; a button with any other name keeps
                // its in-progress text but is still re-enabled below.
                switch (finishBtn.Name)
                {
                    case "btnTagTest":
                        finishBtn.Text = DefaultTip18Back;
                        break;
                    case "btnRFTest":
                        finishBtn.Text = DefaultTip19Back;
                        break;
                    case "btnTagByTimeTest":
                        finishBtn.Text = DefaultTip20_21Back;
                        break;
                    case "btnBackOK":
                        finishBtn.Text = DefaultTip25Back;
                        break;
                    case "btnRefreshInOut":
                        finishBtn.Text = DefaultTip26Back;
                        break;
                    case "btnClearInOut":
                        finishBtn.Text = DefaultTip27Back;
                        break;
                    case "btnBackCancel":
                        finishBtn.Text = RCL.Val("取消");
                        break;
                }

                finishBtn.Enabled = true;
                ShowTip(finishTip, 2000);
            }
            return "";
        }

        private void FillTimeCombos()
        {
            hourCombo.Items.Clear();
            // Items are added from 0 upward, so each combo's index equals its value; the
            // reboot-time code relies on this to use SelectedIndex directly as hours, minutes and
            // seconds.
            for (int i = 0; i < 24; i++)
            {
                hourCombo.Items.Add(i);
            }
            if (hourCombo.Items.Count > 0)
            {
                hourCombo.SelectedIndex = 0;
            }
            minuteCombo.Items.Clear();
            for (int i = 0; i < 60; i++)
            {
                minuteCombo.Items.Add(i);
            }
            if (minuteCombo.Items.Count > 0)
            {
                minuteCombo.SelectedIndex = 0;
            }
            secondCombo.Items.Clear();
            for (int i = 0; i < 60; i++)
            {
                secondCombo.Items.Add(i);
            }
            if (secondCombo.Items.Count > 0)
            {
                secondCombo.SelectedIndex = 0;
            }
        }

        private void OnReadOnOffClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {
                    MsgAppSzszOnOff msg = new MsgAppSzszOnOff();
                    // RwType 0 reads the current values; the write handler sends the same message
                    // type with RwType 1.
                    msg.RwType = 0;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // OnOff is used as a combo index, so reply values must fall within the
                        // combo's items.
                        onOffCombo.SelectedIndex = msg.OnOff;
                        if (msg.RemoteIp != null)
                        {
                            remoteIpBox.Text = msg.RemoteIp;
                        }
                        remotePortBox.Text = msg.RemotePort.ToString();
                        channelBox.Text = msg.ChannelNo.ToString();
                        if (msg.Cipher != null)
                        {
                            cipherBox.Text = msg.Cipher;
                        }
                        if (msg.SerialNo != null)
                        {
                            serialNoBox.Text = msg.SerialNo;
                        }

                        // uint.MaxValue marks the reboot timer as off; any other value is seconds
                        // split into a time of day.
                        if (msg.RebootTimer == uint.MaxValue)
                        {
                            rebootCheckBox.Checked = false;
                        }
                        else
                        {
                            rebootCheckBox.Checked = true;
                            // For a timer of 3725 seconds: 3725 / 3600 = 1 hour, 3725 % 3600 =
                            // 125, 125 / 60 = 2 minutes and 125 % 60 = 5 seconds.
                            int h = (int)msg.RebootTimer / 3600;
                            int m = (int)msg.RebootTimer % 3600 / 60;
                            int s = (int)msg.RebootTimer % 3600 % 60;
                            hourCombo.SelectedIndex = h;
                            minuteCombo.SelectedIndex = m;
                            secondCombo.SelectedIndex = s;
                        }
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch { }
            finally
            {
                // Runs even after a failure or when there is no client, leaving the serial number
                // fully selected so typed input replaces it.
                serialNoBox.Focus();
                serialNoBox.SelectionStart = 0;
                serialNoBox.SelectionLength = serialNoBox.Text.Length;
            }

        }

        private void OnWriteOnOffClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {

                    // This throw, and any parse error below, is caught at the end and shown in a
                    // failure tip.
                    if (onOffCombo.SelectedIndex < 0)
                        throw new Exception("请输入完整数据");
                    MsgAppSzszOnOff msg = new MsgAppSzszOnOff();
                    msg.RwType = 1;

                    msg.OnOff = (byte)onOffCombo.SelectedIndex;
                    // Empty text boxes leave their field unset on the message instead of sending
                    // empty values.
                    if (!string.IsNullOrEmpty(remoteIpBox.Text))
                    {
                        msg.RemoteIp = this.remoteIpBox.Text;
                    }
                    if (!String.IsNullOrEmpty(remotePortBox.Text.Trim()))
                    {
                        msg.RemotePort = ushort.Parse(this.remotePortBox.Text.Trim());
                    }
                    if (!String.IsNullOrEmpty(channelBox.Text))
                    {
                        msg.ChannelNo = UInt16.Parse(this.channelBox.Text.Trim());
                    }
                    if (!string.IsNullOrEmpty(cipherBox.Text))
                    {
                        msg.Cipher = this.cipherBox.Text;
                    }

                    msg.SerialNo = this.serialNoBox.Text.Trim();

                    if (this.rebootCheckBox.Checked)
                    {
                        // Reverses the read split: 1 hour, 2 minutes and 5 seconds become 1*3600 +
                        // 2*60 + 5 = 3725. When the box is unchecked, RebootTimer is not set here.
                        msg.RebootTimer = (uint)(hourCombo.SelectedIndex * 3600 + minuteCombo.SelectedIndex * 60 + secondCombo.SelectedIndex);
                    }

                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch (Exception ex)
            {
                ShowTip("设置失败：" + ex.Message + DefaultTip10Back, 2000);

            }
        }

        private void OnEnterKeyDown(object sender, KeyEventArgs e)
        {
            //设置[回车]键功能
            if (e.KeyCode == Keys.Return)
            {
                // The write handler uses neither argument, so null sender and event args are fine
                // here.
                OnWriteOnOffClick(null, null);
            }
        }

        private void OnConnectClick(object sender, EventArgs e)
        {
            // A serial connection is opened on the main form first, and then this dialog picks up
            // the resulting client; its tag subscriptions move from the old client to the new one.
            if (client != null)
            {
                // Handlers are detached from the current client before it is replaced, so they are
                // not left attached to it.
                CancelSubscribe();
            }
            mainForm.GetClient(eConnectType.Serial);
            LoadClient();
            if (client != null)
            {
                Subscribe();
            }
        }

        private void OnSetInTypeClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {
                    MsgAppCykeoEGuard msg = new MsgAppCykeoEGuard();
                    msg.RwType = 1;
                    // A write (RwType 1) with InoutType 0; the out-type handler sends the same
                    // message with InoutType 1.
                    msg.InoutType = 0;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
                else
                {
                    ShowTip(DefaultTip32Back, 2000);
                }
            }
            catch { }
        }

        private void OnSetOutTypeClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {
                    MsgAppCykeoEGuard msg = new MsgAppCykeoEGuard();
                    msg.RwType = 1;
                    msg.InoutType = 1;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
                else
                {
                    ShowTip(DefaultTip32Back, 2000);
                }
            }
            catch { }
        }

        private void OnReadGuardClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {
                    MsgAppCykeoEGuard msg = new MsgAppCykeoEGuard();
                    msg.RwType = 0;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // A read (RwType 0) returns the in/out type and both counters, all shown
                        // together in one tip.
                        ShowTip("进出类型：" + msg.InoutType.ToString() + "进门次数：" + msg.InCount.ToString() + "出门次数：" + msg.OutCount.ToString() + DefaultTip10Back, 2000);
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
                else
                {
                    ShowTip(DefaultTip32Back, 2000);
                }
            }
            catch { }
        }

        private void OnClearCountClick(object sender, EventArgs e)
        {
            try
            {
                if (client != null)
                {
                    MsgAppCykeoEGuard msg = new MsgAppCykeoEGuard();
                    msg.RwType = 1;
                    // A write (RwType 1) with ClearCount set to 0 is what this button sends to
                    // clear the counters.
                    msg.ClearCount = 0;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
                else
                {
                    ShowTip(DefaultTip32Back, 2000);
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is disposed only on an explicit Dispose,
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

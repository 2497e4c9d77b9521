/*
 * Runs the device-settings dialog's Wi-Fi, GPO, GPI and Wiegand handlers against the reader
 * connection held in clientConn. Each button handler builds a request message, sends it
 * synchronously, then reads RtCode (0 means success) and RtMsg back from the same message object
 * and reports through ShowTip. Hotspot scanning and GPI polling run as thread-pool loops that
 * share flags with the UI (isRunning with signalLock, isGpiPolling with gpiSignal), are woken by
 * Monitor.Pulse, and hand results back to the UI thread through BeginInvoke in AddHotspotRow and
 * UpdateGpiStateDisplay. Most handlers end silently on any exception, so a parse or range error
 * just leaves the form unchanged.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Entity;
using System.Threading;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        private void OnWifiSearchClick(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                // A hotspotState of 2 blocks a new search and asks the user to disconnect the
                // configured Wi-Fi first; a successful search below sets the state to 1.
                if (hotspotState == 2)
                {
                    ShowTip(RCL.Val("请先断开当前配置的WIFI"), 2 * 1000);
                    return;
                }
                MsgAppSetWifiHotspotSearch mAppSetWifiHotspotSearch = new MsgAppSetWifiHotspotSearch();
                // The 3000 ms argument is the wait time; the reply fields are filled into the same
                // request object, which is why RtCode is read from it right after the call.
                clientConn.SendSynMsgRetry(mAppSetWifiHotspotSearch, 3 * 1000, 1);
                if (mAppSetWifiHotspotSearch.RtCode == 0)
                {
                    // Old rows are cleared before the scan worker starts, so results from an
                    // earlier search do not mix with the new list.
                    dataGridViewX1.Rows.Clear();
                    hotspotState = 1;
                    // If a scan loop is already running, StartScanWorker queues nothing, and the
                    // pulse below is what wakes the existing loop.
                    StartScanWorker();
                    // Monitor.Pulse must be called while holding signalLock, otherwise it throws
                    // SynchronizationLockException; the pulse wakes one thread waiting on that
                    // lock, if any.
                    lock (signalLock)
                    {
                        Monitor.Pulse(signalLock);
                    }
                    ShowTip(RCL.Val("已开启WIFI搜索"), 2 * 1000);
                }
                else
                {
                    // The sleep blocks the calling UI thread for three seconds before the failure
                    // message appears.
                    Thread.Sleep(3000);
                    ShowTip(mAppSetWifiHotspotSearch.RtMsg, 2 * 1000);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the IP configuration of the network in the selected grid row and fills the IP
        /// form; it only proceeds when that row's state cell parses to 0.
        /// </summary>
        private void LoadWifiIpSettings(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                DataGridViewRow dgr = GetSelectedRow();
                if (dgr != null)
                {
                    // A null cell value throws on ToString and a non-numeric one throws in
                    // int.Parse; both end in the empty catch without a tip.
                    if (int.Parse(dgr.Cells["state"].Value.ToString()) != 0)
                    {
                        ShowTip(RCL.Val("请先连接WIFI"), 2 * 1000);
                        return;
                    }
                    // The network id is taken from the row's networkId cell and sent as uint, so a
                    // negative value would wrap to a large unsigned number.
                    int networkId = int.Parse(dgr.Cells["networkId"].Value.ToString());
                    MsgAppGetWifiIp mGetWifiIp = new MsgAppGetWifiIp();
                    mGetWifiIp.NetworkId = (uint)networkId;
                    clientConn.SendSynMsg(mGetWifiIp);
                    if (mGetWifiIp.RtCode == 0)
                    {
                        // AutoIp 0 selects automatic addressing and 1 selects static; any other
                        // value leaves the radio buttons as they were, while the text boxes below
                        // are filled either way.
                        if (mGetWifiIp.AutoIp == 0)
                        {
                            rb_AutoIp.Checked = true;
                            rb_StrIp.Checked = false;
                        }
                        else if (mGetWifiIp.AutoIp == 1)
                        {
                            rb_AutoIp.Checked = false;
                            rb_StrIp.Checked = true;
                        }
                        txtBoxIP.Text = mGetWifiIp.IP;
                        txtBoxMask.Text = mGetWifiIp.Mask;
                        txtBoxGateway.Text = mGetWifiIp.Gateway;
                        txtBoxDns1.Text = mGetWifiIp.Dns1;
                        txtBoxDns2.Text = mGetWifiIp.Dns2;
                        textIPv6.Text = mGetWifiIp.LinkLocalIpv6;
                        ShowTip(GET_SUCCESS, 2 * 1000);
                    }
                    else
                    {
                        ShowTip(mGetWifiIp.RtMsg, 2 * 1000);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the IP form back to the device for the selected row's network; unlike loading,
        /// rows in state 0, 1 or 2 are accepted and any other state asks the user to connect first.
        /// </summary>
        private void SaveWifiIpSettings(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                DataGridViewRow dgr = GetSelectedRow();
                if (dgr != null)
                {
                    int state = int.Parse(dgr.Cells["state"].Value.ToString());
                    if (state == 0 || state == 2 || state == 1)
                    { }
                    else
                    {
                        ShowTip(RCL.Val("请先连接WIFI"), 2 * 1000);
                        return;
                    }
                    int networkId = int.Parse(dgr.Cells["networkId"].Value.ToString());
                    MsgAppSetWifiIp mSetWifiIp = new MsgAppSetWifiIp();
                    mSetWifiIp.NetworkId = (uint)networkId;
                    // With automatic addressing only AutoIp 0 is sent and the address fields keep
                    // the message defaults; with static addressing the trimmed text is sent
                    // unchecked, so format errors are left to the device reply.
                    if (rb_AutoIp.Checked)  // 自动获取IP地址
                    {
                        mSetWifiIp.AutoIp = 0;
                    }
                    else  // 静态IP地址
                    {
                        mSetWifiIp.AutoIp = 1;
                        mSetWifiIp.IP = txtBoxIP.Text.Trim();
                        mSetWifiIp.Mask = txtBoxMask.Text.Trim();
                        mSetWifiIp.Gateway = txtBoxGateway.Text.Trim();
                        mSetWifiIp.Dns1 = txtBoxDns1.Text.Trim();
                        mSetWifiIp.Dns2 = txtBoxDns2.Text.Trim();
                    }
                    clientConn.SendSynMsg(mSetWifiIp);

                    if (mSetWifiIp.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2 * 1000);
                    }
                    else
                    {
                        ShowTip(mSetWifiIp.RtMsg, 2 * 1000);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 搜索WIFI热点
        /// </summary>
        private void StartScanWorker()
        {
            // Returns early while isRunning is true; this method only queues ScanHotspotsLoop and
            // does not itself change the flag.
            if (isRunning)
                return;
            ThreadPool.QueueUserWorkItem(new WaitCallback(ScanHotspotsLoop));
        }

        /// <summary>
        /// 取消WIFI热点搜索
        /// </summary>
        private void StopScanWorker()
        {
            // The flag is cleared before pulsing, so a loop woken from its wait on signalLock
            // already sees isRunning as false.
            isRunning = false;
            lock (signalLock)
            {
                Monitor.Pulse(signalLock);
            }
        }

        /// <summary>
        /// 添加WIFI热点
        /// </summary>
        /// <param name="info"></param>
        private void AddHotspotRow(WifiHotspotInfo info)
        {
            // Hotspots arrive from the background scan; BeginInvoke reposts the call onto the
            // grid's UI thread without blocking the worker, and rows are added in the order the
            // calls were posted.
            if (dataGridViewX1.InvokeRequired)
            {
                dataGridViewX1.BeginInvoke(new Action<WifiHotspotInfo>(AddHotspotRow), new object[] { info });
                return;
            }

            DataGridViewRow dgrNew = new DataGridViewRow();
            // A hotspot whose Status has no entry in dictWifiHotspotState is dropped and never
            // shown.
            if (dictWifiHotspotState.ContainsKey(info.Status))
            {
                // CreateCells fills cells by position, so the argument order must match the column
                // order of dataGridViewX1; the display text from the dictionary sits next to the
                // raw status and the network id.
                dgrNew.CreateCells(dataGridViewX1, info.SSID, info.BSSID, info.Level, info.Capabilities, dictWifiHotspotState[info.Status], info.Status, info.NetworkId);
                dataGridViewX1.Rows.Add(dgrNew);
            }
        }

        /// <summary>
        /// Wifi连接参数配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHotspotConnectClick(object sender, EventArgs e)
        {
            // Opens FrmHotspotConn for the selected SSID, passing clientConn through, and shows
            // success only when that dialog closes with OK.
            try
            {
                DataGridViewRow dgr = GetSelectedRow();
                if (dgr != null)
                {
                    string strSSID = dgr.Cells["SSID"].Value.ToString();
                    // An empty SSID cell stops here, because the connect dialog needs a network
                    // name.
                    if (string.IsNullOrEmpty(strSSID))
                    {
                        ShowTip("选择的WIFI名称" + RCL.Val("不能为空"), 2 * 1000);
                        return;
                    }
                    FrmHotspotConn dlg = new FrmHotspotConn(clientConn, strSSID);
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        ShowTip(SET_SUCCESS, 2 * 1000);
                    }
                }
                else
                {
                    ShowTip(RCL.Val("请选择WIFI热点"), 2 * 1000);
                }
            }
            catch { }
        }
        /// <summary>
        /// Prefers the row of the current cell, falls back to the first selected row, and shows a
        /// tip itself when neither exists, so callers only check for null.
        /// </summary>
        private DataGridViewRow GetSelectedRow()
        {
            DataGridViewRow dgr = null;
            if (dataGridViewX1.CurrentCell != null)
                dgr = dataGridViewX1.CurrentRow;
            else if (dataGridViewX1.SelectedRows.Count > 0)
                dgr = dataGridViewX1.SelectedRows[0];
            if (dgr == null)
            {
                ShowTip(RCL.Val("请选择WIFI热点"), 2 * 1000);
            }
            return dgr;
        }

        /// <summary>
        /// 添加序号
        /// </summary>
        private void DrawRowNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // RowPostPaint draws a 1-based row number centred in the row header, so RowIndex 0
            // shows "1" and RowIndex 9 shows "10".
            DataGridView dataGridView = sender as DataGridView;
            string single = (e.RowIndex + 1).ToString();
            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // The rectangle covers only the header column (RowHeadersWidth wide) at the row's own
            // top and height, so the number never overlaps the data cells.
            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(single, Font, SystemBrushes.ControlText, headerBounds, centerFormat);
        }
        #region GPO
        /// <summary>
        /// 设置GPO端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSetGpoClick(object sender, EventArgs e)
        {
            // Builds a single GPO message for pins 1 to 6; a pin is written only when its checkbox
            // is ticked and its combo has a selection, and unticked pins keep the message's
            // default value.
            try
            {
                if (clientConn == null) return;
                MsgAppSetGpo mAppSetGpo = new MsgAppSetGpo();
                if (ckEnablePin1.Checked && comboBoxEx1.SelectedIndex >= 0)
                {
                    // The combo index is the value sent, so selecting the second item sets Gpo1 to
                    // 1.
                    mAppSetGpo.Gpo1 = (byte)comboBoxEx1.SelectedIndex;
                }
                if (ckEnablePin2.Checked && comboBoxEx2.SelectedIndex >= 0)
                {
                    mAppSetGpo.Gpo2 = (byte)comboBoxEx2.SelectedIndex;
                }
                if (ckEnablePin3.Checked && comboBoxEx3.SelectedIndex >= 0)
                {
                    mAppSetGpo.Gpo3 = (byte)comboBoxEx3.SelectedIndex;
                }
                if (ckEnablePin4.Checked && comboBoxEx4.SelectedIndex >= 0)
                {
                    mAppSetGpo.Gpo4 = (byte)comboBoxEx4.SelectedIndex;
                }
                if (ckEnablePin5.Checked && comboBoxEx5.SelectedIndex >= 0)
                {
                    mAppSetGpo.Gpo5 = (byte)comboBoxEx5.SelectedIndex;
                }
                if (ckEnablePin6.Checked && comboBoxEx6.SelectedIndex >= 0)
                {
                    mAppSetGpo.Gpo6 = (byte)comboBoxEx6.SelectedIndex;
                }
                clientConn.SendSynMsg(mAppSetGpo);
                if (mAppSetGpo.RtCode == 0)
                {
                    ShowTip(SET_SUCCESS, 2 * 1000);
                }
                else
                {
                    // On failure the numeric RtCode is appended to the failure text rather than
                    // RtMsg.
                    ShowTip(SET_FAILURE + "，失败值：" + mAppSetGpo.RtCode.ToString(), 2 * 1000);
                }
            }
            catch { }
        }
        #endregion

        #region GPI状态


        /// <summary>
        /// Reads GPI levels once; a non-zero RtCode leaves the labels unchanged and shows no tip.
        /// </summary>
        private void OnGetGpiStateClick(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                MsgAppGetGpiState mAppGetGpiState = new MsgAppGetGpiState();
                clientConn.SendSynMsg(mAppGetGpiState);
                if (mAppGetGpiState.RtCode == 0)
                {
                    ShowTip(GET_SUCCESS, 2 * 1000);
                    ShowGpiState(mAppGetGpiState);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keys 0x01 to 0x06 map to labelGpi1 to labelGpi6; value 0x00 shows low level in green,
        /// 0x01 shows high level in red, and any other key or value leaves the label unchanged. It
        /// touches controls directly, so it must run on the UI thread.
        /// </summary>
        private void ShowGpiState(MsgAppGetGpiState msg)
        {
            if (msg == null) return;
            foreach (var item in msg.DicGpiState)
            {
                switch (item.Key)
                {
                    case 0x01:
                        if (item.Value == 0x00)
                        {
                            labelGpi1.Text = RCL.Val("低电平");
                            labelGpi1.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi1.Text = RCL.Val("高电平");
                            labelGpi1.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    case 0x02:
                        if (item.Value == 0x00)
                        {
                            labelGpi2.Text = RCL.Val("低电平");
                            labelGpi2.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi2.Text = RCL.Val("高电平");
                            labelGpi2.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    case 0x03:
                        if (item.Value == 0x00)
                        {
                            labelGpi3.Text = RCL.Val("低电平");
                            labelGpi3.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi3.Text = RCL.Val("高电平");
                            labelGpi3.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    case 0x04:
                        if (item.Value == 0x00)
                        {
                            labelGpi4.Text = RCL.Val("低电平");
                            labelGpi4.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi4.Text = RCL.Val("高电平");
                            labelGpi4.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    case 0x05:
                        if (item.Value == 0x00)
                        {
                            labelGpi5.Text = RCL.Val("低电平");
                            labelGpi5.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi5.Text = RCL.Val("高电平");
                            labelGpi5.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    case 0x06:
                        if (item.Value == 0x00)
                        {
                            labelGpi6.Text = RCL.Val("低电平");
                            labelGpi6.ForeColor = System.Drawing.Color.Green;
                        }
                        else if (item.Value == 0x01)
                        {
                            labelGpi6.Text = RCL.Val("高电平");
                            labelGpi6.ForeColor = System.Drawing.Color.Red;
                        }
                        break;
                    default:
                        break;
                }

            }
        }


        private void StartGpiPolling()
        {
            // The flag is set before queuing, so a second call made before the loop starts returns
            // here instead of starting another GpiPollLoop.
            if (isGpiPolling) return;
            isGpiPolling = true;
            ThreadPool.QueueUserWorkItem(new WaitCallback(GpiPollLoop));
        }

        private void UpdateGpiStateDisplay(MsgAppGetGpiState msg)
        {
            // InvokeRequired is checked on the checkbox while the call is reposted through the
            // form; both belong to the form's UI thread.
            if (this.ckAutoRefreshGpiInfo.InvokeRequired)
            {
                this.BeginInvoke(new Action<MsgAppGetGpiState>(UpdateGpiStateDisplay), new object[] { msg });
                return;
            }
            // A null message resets all six labels to "--".
            if (msg == null)
            {
                this.labelGpi1.Text = this.labelGpi2.Text = this.labelGpi3.Text = this.labelGpi4.Text = this.labelGpi5.Text = this.labelGpi6.Text = "--";
                return;
            }
            ShowGpiState(msg);
        }

        private void OnGpiPollingToggled(object sender, EventArgs e)
        {
            // While auto-refresh is on, goToOptBtn is disabled and is enabled again when polling
            // stops.
            if (ckAutoRefreshGpiInfo.Checked)
            {
                StartGpiPolling();
                goToOptBtn.Enabled = false;
            }
            else
            {
                // Clearing isGpiPolling before pulsing gpiSignal lets a loop waiting on that lock
                // wake and see that it should stop.
                isGpiPolling = false;
                lock (gpiSignal)
                {
                    Monitor.Pulse(gpiSignal);
                }
                goToOptBtn.Enabled = true;
            }
        }
        #endregion

        #region GPI报警配置
        /// <summary>
        /// The port sent is the combo index, so the first pin entry sends port 0.
        /// </summary>
        private void OnGetGpiTriggerClick(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                if (comboBoxGpiAlarmPin.SelectedIndex >= 0)
                {
                    MsgAppGetGpiTrigger mAppGetGpiTrigger = new MsgAppGetGpiTrigger();
                    mAppGetGpiTrigger.GpiPort = (byte)comboBoxGpiAlarmPin.SelectedIndex;
                    clientConn.SendSynMsg(mAppGetGpiTrigger);
                    if (mAppGetGpiTrigger.RtCode == 0)
                    {
                        ShowTip(GET_SUCCESS, 2 * 1000);
                        // Device values are used directly as combo indexes; a value beyond the
                        // item count throws ArgumentOutOfRangeException and the remaining fields
                        // stay as they were.
                        cmbTriggerStart.SelectedIndex = (int)mAppGetGpiTrigger.TriggerStart;
                        tooltipText.Text = mAppGetGpiTrigger.TriggerCommand;
                        cmbTriggerOver.SelectedIndex = (int)mAppGetGpiTrigger.TriggerOver;
                        txbOverDelayTime.Text = mAppGetGpiTrigger.OverDelayTime.ToString();
                        // Only LevelUploadSwitch 1 ticks the level-report box.
                        chkBoxAllowLevelReport.Checked = (mAppGetGpiTrigger.LevelUploadSwitch == 1);
                        // A shake time of 0 is shown as the option switched off with an empty box.
                        if (mAppGetGpiTrigger.Shake > 0)
                        {
                            ckGpiShakeTimeSet.Checked = true;
                            txbGpiShakeTimeSend.Text = mAppGetGpiTrigger.Shake + "";
                        }
                        else
                        {
                            ckGpiShakeTimeSet.Checked = false;
                            txbGpiShakeTimeSend.Text = "";
                        }

                    }
                }
                else
                {
                    ShowTip(RCL.Val("请选择GPI端口"), 2 * 1000);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the GPI trigger settings for the selected port; the port and both trigger combos
        /// must all have a selection.
        /// </summary>
        private void OnSetGpiTriggerClick(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null) return;
                if (comboBoxGpiAlarmPin.SelectedIndex >= 0 && cmbTriggerStart.SelectedIndex >= 0 && cmbTriggerOver.SelectedIndex >= 0)
                {
                    // Equal start and stop commands are rejected only for indexes 1 to 5: both at
                    // 3 is refused, while both at 0 or both at 6 pass.
                    if (cmbTriggerStart.SelectedIndex == cmbTriggerOver.SelectedIndex && cmbTriggerStart.SelectedIndex >= 1 && cmbTriggerStart.SelectedIndex <= 5)
                    {
                        ShowTip("启停触发命令和终止触发命令不能相同", 2 * 1000);
                        return;
                    }
                    MsgAppSetGpiTrigger mAppSetGpiTrigger = new MsgAppSetGpiTrigger();
                    mAppSetGpiTrigger.GpiPort = (byte)comboBoxGpiAlarmPin.SelectedIndex;
                    mAppSetGpiTrigger.TriggerStart = (byte)cmbTriggerStart.SelectedIndex;
                    mAppSetGpiTrigger.TriggerCommand = tooltipText.Text.Trim();
                    // The command text is sent both as trimmed text and as bytes converted from
                    // hex by Util.ConvertHexStringToByteArray.
                    mAppSetGpiTrigger.BtriggerCommand = Util.ConvertHexStringToByteArray(mAppSetGpiTrigger.TriggerCommand);
                    mAppSetGpiTrigger.TriggerOver = (byte)cmbTriggerOver.SelectedIndex;

                    // Empty delay text leaves OverDelayTime at its default; non-numeric text or a
                    // value above 65535 throws in UInt16.Parse and ends silently in the catch.
                    if (!string.IsNullOrEmpty(txbOverDelayTime.Text.Trim()))
                    {
                        // The delay is parsed whenever the box has text, even when
                        // OnTriggerOverChanged has disabled it.
                        mAppSetGpiTrigger.OverDelayTime = UInt16.Parse(txbOverDelayTime.Text.Trim());
                    }
                    if (chkBoxAllowLevelReport.Checked)
                    {
                        // Only the checked case sets the switch, so an unchecked box leaves the
                        // message default.
                        mAppSetGpiTrigger.LevelUploadSwitch = (byte)0x01;
                    }

                    if (ckGpiShakeTimeSet.Checked)
                    {
                        // With shake time enabled, an empty or non-numeric box throws in
                        // ushort.Parse and nothing is sent.
                        mAppSetGpiTrigger.Shake = ushort.Parse(txbGpiShakeTimeSend.Text.Trim());
                    }
                    clientConn.SendSynMsg(mAppSetGpiTrigger);
                    if (mAppSetGpiTrigger.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2 * 1000);
                    }
                    else
                    {
                        ShowTip(mAppSetGpiTrigger.RtMsg, 2 * 1000);
                    }
                }
                else
                {
                    ShowTip(RCL.Val("请选择：GPI端口号、启停触发命令和终止触发命令"), 2 * 1000);
                }
            }
            catch (Exception)
            {

            }
        }

        private void OnTriggerOverChanged(object sender, EventArgs e)
        {
            // The level-report option is shown only for stop trigger index 0, and the delay box is
            // enabled only for index 6.
            if (cmbTriggerOver.SelectedIndex == 0)
            {
                chkBoxAllowLevelReport.Visible = true;
            }
            else
            {
                chkBoxAllowLevelReport.Visible = false;
            }

            if (cmbTriggerOver.SelectedIndex == 6)
            {
                txbOverDelayTime.Enabled = true;
            }
            else
            {
                txbOverDelayTime.Enabled = false;
            }
        }
        #endregion

        #region 韦根设置

        /// <summary>
        /// The null check sits outside the try; only the request and display steps are guarded.
        /// </summary>
        private void OnGetWiegandClick(object sender, EventArgs e)
        {
            if (clientConn == null) return;
            try
            {
                MsgAppGetWiegand mAppGetWiegand = new MsgAppGetWiegand();
                // Uses a 1500 ms wait for the reply.
                clientConn.SendSynMsg(mAppGetWiegand, 1500);
                if (mAppGetWiegand.RtCode == 0)
                {
                    // Switch, format and content values are used directly as combo indexes, so a
                    // value outside a combo's range throws and the later fields stay unchanged; a
                    // non-zero RtCode shows nothing.
                    comboBoxSwitch.SelectedIndex = (int)mAppGetWiegand.WiganSwitch;
                    comboBoxFormat.SelectedIndex = (int)mAppGetWiegand.WiganFormat;
                    comboBoxContent.SelectedIndex = (int)mAppGetWiegand.WiganContent;
                    txtPulseWidth.Text = mAppGetWiegand.PulseWidth.ToString();
                    txtPulseInterval.Text = mAppGetWiegand.SymbolPeriod.ToString();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}

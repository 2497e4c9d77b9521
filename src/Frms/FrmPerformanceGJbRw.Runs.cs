using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// The link, settings, counters and tag access of the GJB inventory, read/write and timeout
    /// tests on the selected tag; FrmPerformanceRw runs them on EPC tags.
    /// </summary>
    public partial class FrmPerformanceGJbRw
    {
        // Locks: inventory round over (a pulse also ends the pause), tag arrived, read answered.
        private static object roundOverLock, tagArrivedLock, readLock;
        // The tag the last read answered with.
        private static object lastReadTag;
        // Locks: timeout round over, the round's tag list.
        private readonly object timeoutLock = new object(), roundTagsLock = new object();
        private GClient clientConn;
        private readonly bool epc;
        private readonly uint antenna;
        private readonly ParamEpcFilter filter;
        // The inventory test's round, the read (with the user data wanted; sent as an EPC inventory on EPC tags),
        // the timeout test's inventory and its timeout.
        private Message inventoryMsg, timeoutMsg;
        private MsgBaseInventoryGJb readMsg;
        private uint toTimeout;
        // Inventory, read/write and timeout tests go on; inventory and timeout threads live; log each round's tags.
        private volatile bool inventoryRunning, rwRunning, timeoutRunning, inventoryThreadLive, timeoutThreadLive, showRoundTags;
        // The round's tags and the most any round read.
        private List<string> roundTags = new List<string>(), mostTags = new List<string>();
        // Inventory test: rounds, rounds done, tags of the round, target, rounds at target; fixed wait, idle gap, pause (ms).
        private int invRounds, invRoundsDone, invTagCount, invTarget, invRoundsAtTarget, invWait, invIdle, invPause;
        // Round and total time (ms).
        private long invRoundTime, invTotalTime;
        // Read/write test: passes, writes and reads done, retries, start word, length in words.
        private int rwPasses, rwWritesDone, rwReadsDone, rwRetries, rwLen;
        private ushort rwStart;
        // Timeout test: passes, passes done, answered passes, margin, pause (ms); response time.
        private int toPasses, toPassesDone, toAnswered, toMargin, toPause;
        private long toResponseTime;

        public FrmPerformanceGJbRw(GClient clientConn, DataGridViewRow row, uint antenna)
            : this(clientConn, row, antenna, false)
        {
        }

        protected FrmPerformanceGJbRw(GClient clientConn, DataGridViewRow row, uint antenna, bool epc)
        {
            InitializeComponent();
            this.Text = epc ? "EPC读写性能测试" : "GJB读写性能测试";
            this.clientConn = clientConn;
            this.antenna = antenna;
            this.epc = epc;
            txtEpc.Text = row == null ? "" : Convert.ToString(row.Cells[GlobalParam.PC].Value);
            filter = FrmReaderDialog.Filter(1, 32, txtEpc.Text);
            readMsg = new MsgBaseInventoryGJb { AntennaEnable = antenna };
            clientConn.OnEncapedTagEpcLog += OnEpcLog;
            clientConn.OnEncapedTagGJbLog += OnGJbLog;
            clientConn.OnEncapedTagEpcOver += OnEpcOver;
            clientConn.OnEncapedTagGJbOver += OnGJbOver;
        }

        private void FrmPerformanceGJbRw_FormClosing(object sender, FormClosingEventArgs e)
        {
            btnStop_Click(null, null);
            clientConn.OnEncapedTagEpcLog -= OnEpcLog;
            clientConn.OnEncapedTagGJbLog -= OnGJbLog;
            clientConn.OnEncapedTagEpcOver -= OnEpcOver;
            clientConn.OnEncapedTagGJbOver -= OnGJbOver;
        }

        private Message Inventory(byte mode, uint timeout)
        {
            return epc ? new MsgBaseInventoryEpc { AntennaEnable = antenna, InventoryMode = mode, Timeout = timeout }
                : (Message)new MsgBaseInventoryGJb { AntennaEnable = antenna, InventoryMode = mode, Timeout = timeout };
        }

        private void btnInvStart_Click(object sender, EventArgs e)
        {
            try
            {
                invRounds = int.Parse(txtInvRounds.Text);
                invWait = int.Parse(txtInvWait.Text);
                invIdle = int.Parse(txtInvIdle.Text);
                invTarget = int.Parse(txtInvTarget.Text);
                invPause = int.Parse(txtInvPause.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            inventoryMsg = Inventory(0, 0);
            invRoundsAtTarget = 0;
            invTotalTime = 0;
            roundTags = new List<string>();
            mostTags = new List<string>();
            showRoundTags = chkInvTags.Checked;
            inventoryRunning = inventoryThreadLive = true;
            Start(txtInvLog, RunInventoryTest);
        }

        private void btnRwStart_Click(object sender, EventArgs e)
        {
            try
            {
                rwPasses = int.Parse(txtRwCount.Text);
                rwStart = ushort.Parse(txtRwStart.Text);
                rwLen = byte.Parse(txtRwLen.Text);
                rwRetries = int.Parse(txtRwRetry.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            rwWritesDone = rwReadsDone = 0;
            rwRunning = true;
            Start(txtRwLog, RunReadWriteTest);
        }

        private void btnToStart_Click(object sender, EventArgs e)
        {
            try
            {
                toPasses = int.Parse(txtToCount.Text);
                timeoutMsg = Inventory(1, toTimeout = uint.Parse(txtToTimeout.Text));
                toMargin = int.Parse(txtToMargin.Text);
                toPause = int.Parse(txtToPause.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            toPassesDone = toAnswered = 0;
            timeoutRunning = timeoutThreadLive = true;
            Start(txtToLog, RunTimeoutTest);
        }

        /// <summary>Runs one test at a time; the start buttons come back when its loop ends.</summary>
        private void Start(TextBox log, WaitCallback run)
        {
            log.Clear();
            btnInvStart.Enabled = btnRwStart.Enabled = btnToStart.Enabled = false;
            ThreadPool.QueueUserWorkItem(c =>
            {
                run(c);
                Ui(() => btnInvStart.Enabled = btnRwStart.Enabled = btnToStart.Enabled = true);
            });
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            inventoryRunning = rwRunning = timeoutRunning = false;
            OnOver();
        }

        private void Ui(Action action)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(action);
                }
                else if (!IsDisposed)
                {
                    action();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Log(TextBox box, string msg)
        {
            Ui(() => box.AppendText(DateTime.Now.ToString("HH:mm:ss.fff ") + msg + Environment.NewLine));
        }

        private void WriteInventoryDebugMsg(string msg)
        {
            Log(txtInvLog, msg);
        }

        private void WriteRwDebugMsg(string msg)
        {
            Log(txtRwLog, msg);
        }

        private void WriteTimeoutDebugMsg(string msg)
        {
            Log(txtToLog, msg);
        }

        private void FlushInventoryState(object state)
        {
            string text = "轮次 " + invRoundsDone + "/" + invRounds + "  标签 " + invTagCount + "  用时 " + invRoundTime + "ms  总用时 " + invTotalTime + "ms  达标 " + invRoundsAtTarget;
            Ui(() => lblInvState.Text = text);
        }

        private void FlushRwState(object state)
        {
            string text = "写成功 " + rwWritesDone + "  读成功 " + rwReadsDone + "  共 " + rwPasses;
            Ui(() => lblRwState.Text = text);
        }

        private void FlushTimeoutState(object state)
        {
            string text = "次数 " + toPassesDone + "/" + toPasses + "  应答 " + toAnswered + "  用时 " + toResponseTime + "ms";
            Ui(() => lblToState.Text = text);
        }

        /// <summary>Inventory test done: the mean round time.</summary>
        private void ShowInventoryResult()
        {
            WriteInventoryDebugMsg("平均用时 " + invTotalTime / Math.Max(1, invRoundsDone) + "ms  达标 " + invRoundsAtTarget + "/" + invRoundsDone);
        }

        /// <summary>Read/write test over: the success counts.</summary>
        private void ShowRwResult()
        {
            FlushRwState(null);
            WriteRwDebugMsg("写成功 " + rwWritesDone + "  读成功 " + rwReadsDone);
        }

        /// <summary>Timeout test done: the answered passes.</summary>
        private void ShowTimeoutResult()
        {
            WriteTimeoutDebugMsg("应答 " + toAnswered + "/" + toPassesDone);
        }

        /// <summary>Logs the round's tags.</summary>
        private void LogRoundTags()
        {
            lock (roundTagsLock)
            {
                WriteInventoryDebugMsg(string.Join(" ", roundTags));
            }
        }

        /// <summary>The tags of the fuller list that the round missed.</summary>
        private string MissedTags(List<string> most, List<string> round)
        {
            return "漏读 " + string.Join(" ", most.Except(round));
        }

        /// <summary>Writes the selected tag's EPC back in place (EPC area from word 2).</summary>
        private bool WriteEpcBack(out string errorMsg)
        {
            return Write(out errorMsg, 1, 2, txtEpc.Text, 1);
        }

        /// <summary>Writes len words of test data in the user area from word start.</summary>
        private bool WriteUserArea(out string errorMsg, ushort start, int len, int tries)
        {
            return Write(out errorMsg, 3, start, string.Concat(Enumerable.Repeat("1234", len)), tries);
        }

        /// <summary>The user-area write, tried again up to rwRetries times.</summary>
        private bool WriteUserAreaWithRetry(out string errorMsg)
        {
            return WriteUserArea(out errorMsg, rwStart, rwLen, 1 + rwRetries);
        }

        /// <summary>The user-area read, tried again up to rwRetries times.</summary>
        private bool ReadUserAreaWithRetry(out string errorMsg)
        {
            readMsg.ReadUserdata = new ParamEpcReadUserdata { Start = rwStart, Len = (byte)rwLen };
            bool ok = ReadTag(out errorMsg);
            for (int i = 0; !ok && i < rwRetries; i++)
            {
                ok = ReadTag(out errorMsg);
            }
            return ok;
        }

        private bool Write(out string errorMsg, byte area, ushort start, string hex, int tries)
        {
            errorMsg = "";
            if (filter == null)
            {
                errorMsg = "未选择标签";
                return false;
            }
            byte[] data = Util.ConvertHexStringToByteArray(hex);
            MsgBaseWriteEpc msg = epc ? new MsgBaseWriteEpc() : new MsgBaseWriteGJb();
            msg.AntennaEnable = antenna;
            msg.Area = area;
            msg.Start = start;
            msg.HexWriteData = hex;
            msg.BwriteData = data;
            msg.Filter = filter;
            clientConn.SendSynMsgRetry(msg, 3000, tries);
            errorMsg = msg.RtMsg;
            return msg.RtCode == 0;
        }

        /// <summary>One inventory round of the read message: true when the tag answered, with user data when asked.</summary>
        private bool ReadTag(out string errorMsg)
        {
            lock (readLock)
            {
                lastReadTag = null;
                clientConn.SendUnsynMsg(epc ? new MsgBaseInventoryEpc { AntennaEnable = antenna, Filter = filter, ReadUserdata = readMsg.ReadUserdata } : (Message)readMsg);
                Monitor.Wait(readLock, 3000);
                string userdata = (lastReadTag as EncapedLogBaseEpcInfo)?.logBaseEpcInfo.Userdata ?? (lastReadTag as EncapedLogBaseGJbInfo)?.logBaseGJbInfo.Userdata;
                errorMsg = lastReadTag == null ? "未读到标签" : readMsg.ReadUserdata != null && string.IsNullOrEmpty(userdata) ? "未读到用户区" : "";
                return errorMsg.Length == 0;
            }
        }

        private void OnTag(string tagEpc, object msg)
        {
            if (inventoryThreadLive)
            {
                lock (roundTagsLock)
                {
                    if (!roundTags.Contains(tagEpc))
                    {
                        roundTags.Add(tagEpc);
                    }
                }
                lock (tagArrivedLock)
                {
                    Monitor.PulseAll(tagArrivedLock);
                }
            }
            lock (readLock)
            {
                lastReadTag = lastReadTag ?? msg;
            }
        }

        private void OnEpcLog(EncapedLogBaseEpcInfo msg)
        {
            OnTag(msg.logBaseEpcInfo.Epc, msg);
        }

        private void OnGJbLog(EncapedLogBaseGJbInfo msg)
        {
            OnTag(msg.logBaseGJbInfo.Epc, msg);
        }

        private void OnEpcOver(EncapedLogBaseEpcOver msg)
        {
            OnOver();
        }

        private void OnGJbOver(EncapedLogBaseGJbOver msg)
        {
            OnOver();
        }

        private void OnOver()
        {
            foreach (object o in new[] { roundOverLock, timeoutLock, readLock })
            {
                lock (o)
                {
                    Monitor.PulseAll(o);
                }
            }
        }
    }
}

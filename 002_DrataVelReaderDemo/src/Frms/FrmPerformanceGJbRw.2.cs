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
        private static object F8I0i0dyjr, w8G0V9P40Q, yC90To3Xxm;
        // The tag the last read answered with.
        private static object wKn0fdi38l;
        // Locks: timeout round over, the round's tag list.
        private readonly object xXrWhBJUon = new object(), K6c0pdZUvA = new object();
        private GClient jmI02Nh5at;
        private readonly bool epc;
        private readonly uint antenna;
        private readonly ParamEpcFilter filter;
        // The inventory test's round, the read (with the user data wanted; sent as an EPC inventory on EPC tags),
        // the timeout test's inventory and its timeout.
        private Message TQa0o12rmW, YcMWnLe8F0;
        private MsgBaseInventoryGJb DyH0HZcVjk;
        private uint toTimeout;
        // Inventory, read/write and timeout tests go on; inventory and timeout threads live; log each round's tags.
        private volatile bool Kov0DVP8qc, eadWbKrr20, Fc4WL7nvAF, QLg0rgY9gc, MgIW5VhiEh, UyV00HHOpC;
        // The round's tags and the most any round read.
        private List<string> I6t0sBtDUK = new List<string>(), n6F08YoCEh = new List<string>();
        // Inventory test: rounds, rounds done, tags of the round, target, rounds at target; fixed wait, idle gap, pause (ms).
        private int O2P0Bew5di, fnF0WcQChk, vql0AJ1ye2, uw40Jx1xmL, cFs0xXiL9s, lxv0Gc41Yq, WRI0ksx8UZ, pAp0KJOsD1;
        // Round and total time (ms).
        private long Wf60wuUSUV, TKa0aTf6IV;
        // Read/write test: passes, writes and reads done, retries, start word, length in words.
        private int oBn075ayqn, tPc0QcgxJi, xan0ZMuM8l, lLO0txNKj5, JgI064IE2Q;
        private ushort SOC0uVa33k;
        // Timeout test: passes, passes done, answered passes, margin, pause (ms); response time.
        private int yWYWRpWWka, WYXWPAFayL, XV6Wdtq25K, wIsWN1VBVb, kcpW3p0ibl;
        private long TbaWqEYN6R;

        public FrmPerformanceGJbRw(GClient clientConn, DataGridViewRow row, uint antenna)
            : this(clientConn, row, antenna, false)
        {
        }

        protected FrmPerformanceGJbRw(GClient clientConn, DataGridViewRow row, uint antenna, bool epc)
        {
            InitializeComponent();
            this.Text = epc ? "EPC读写性能测试" : "GJB读写性能测试";
            this.jmI02Nh5at = clientConn;
            this.antenna = antenna;
            this.epc = epc;
            txtEpc.Text = row == null ? "" : Convert.ToString(row.Cells[GlobalParam.PC].Value);
            filter = FrmReaderDialog.Filter(1, 32, txtEpc.Text);
            DyH0HZcVjk = new MsgBaseInventoryGJb { AntennaEnable = antenna };
            jmI02Nh5at.OnEncapedTagEpcLog += OnEpcLog;
            jmI02Nh5at.OnEncapedTagGJbLog += OnGJbLog;
            jmI02Nh5at.OnEncapedTagEpcOver += OnEpcOver;
            jmI02Nh5at.OnEncapedTagGJbOver += OnGJbOver;
        }

        private void FrmPerformanceGJbRw_FormClosing(object sender, FormClosingEventArgs e)
        {
            btnStop_Click(null, null);
            jmI02Nh5at.OnEncapedTagEpcLog -= OnEpcLog;
            jmI02Nh5at.OnEncapedTagGJbLog -= OnGJbLog;
            jmI02Nh5at.OnEncapedTagEpcOver -= OnEpcOver;
            jmI02Nh5at.OnEncapedTagGJbOver -= OnGJbOver;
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
                O2P0Bew5di = int.Parse(txtInvRounds.Text);
                lxv0Gc41Yq = int.Parse(txtInvWait.Text);
                WRI0ksx8UZ = int.Parse(txtInvIdle.Text);
                uw40Jx1xmL = int.Parse(txtInvTarget.Text);
                pAp0KJOsD1 = int.Parse(txtInvPause.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            TQa0o12rmW = Inventory(0, 0);
            cFs0xXiL9s = 0;
            TKa0aTf6IV = 0;
            I6t0sBtDUK = new List<string>();
            n6F08YoCEh = new List<string>();
            UyV00HHOpC = chkInvTags.Checked;
            Kov0DVP8qc = QLg0rgY9gc = true;
            Start(txtInvLog, RunInventoryTest);
        }

        private void btnRwStart_Click(object sender, EventArgs e)
        {
            try
            {
                oBn075ayqn = int.Parse(txtRwCount.Text);
                SOC0uVa33k = ushort.Parse(txtRwStart.Text);
                JgI064IE2Q = byte.Parse(txtRwLen.Text);
                lLO0txNKj5 = int.Parse(txtRwRetry.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            tPc0QcgxJi = xan0ZMuM8l = 0;
            eadWbKrr20 = true;
            Start(txtRwLog, RunReadWriteTest);
        }

        private void btnToStart_Click(object sender, EventArgs e)
        {
            try
            {
                yWYWRpWWka = int.Parse(txtToCount.Text);
                YcMWnLe8F0 = Inventory(1, toTimeout = uint.Parse(txtToTimeout.Text));
                wIsWN1VBVb = int.Parse(txtToMargin.Text);
                kcpW3p0ibl = int.Parse(txtToPause.Text);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            WYXWPAFayL = XV6Wdtq25K = 0;
            Fc4WL7nvAF = MgIW5VhiEh = true;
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
            Kov0DVP8qc = eadWbKrr20 = Fc4WL7nvAF = false;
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
            string text = "轮次 " + fnF0WcQChk + "/" + O2P0Bew5di + "  标签 " + vql0AJ1ye2 + "  用时 " + Wf60wuUSUV + "ms  总用时 " + TKa0aTf6IV + "ms  达标 " + cFs0xXiL9s;
            Ui(() => lblInvState.Text = text);
        }

        private void FlushRwState(object state)
        {
            string text = "写成功 " + tPc0QcgxJi + "  读成功 " + xan0ZMuM8l + "  共 " + oBn075ayqn;
            Ui(() => lblRwState.Text = text);
        }

        private void FlushTimeoutState(object state)
        {
            string text = "次数 " + WYXWPAFayL + "/" + yWYWRpWWka + "  应答 " + XV6Wdtq25K + "  用时 " + TbaWqEYN6R + "ms";
            Ui(() => lblToState.Text = text);
        }

        /// <summary>Inventory test done: the mean round time.</summary>
        private void uPB0dUjl2X()
        {
            WriteInventoryDebugMsg("平均用时 " + TKa0aTf6IV / Math.Max(1, fnF0WcQChk) + "ms  达标 " + cFs0xXiL9s + "/" + fnF0WcQChk);
        }

        /// <summary>Read/write test over: the success counts.</summary>
        private void OVr03CiDbZ()
        {
            FlushRwState(null);
            WriteRwDebugMsg("写成功 " + tPc0QcgxJi + "  读成功 " + xan0ZMuM8l);
        }

        /// <summary>Timeout test done: the answered passes.</summary>
        private void Rpo0SL4SWp()
        {
            WriteTimeoutDebugMsg("应答 " + XV6Wdtq25K + "/" + WYXWPAFayL);
        }

        /// <summary>Logs the round's tags.</summary>
        private void Xox0nOcNp9()
        {
            lock (K6c0pdZUvA)
            {
                WriteInventoryDebugMsg(string.Join(" ", I6t0sBtDUK));
            }
        }

        /// <summary>The tags of the fuller list that the round missed.</summary>
        private string tXi0PBvYcH(List<string> most, List<string> round)
        {
            return "漏读 " + string.Join(" ", most.Except(round));
        }

        /// <summary>Writes the selected tag's EPC back in place (EPC area from word 2).</summary>
        private bool TMV0CtRZqD(out string errorMsg)
        {
            return Write(out errorMsg, 1, 2, txtEpc.Text, 1);
        }

        /// <summary>Writes len words of test data in the user area from word start.</summary>
        private bool lVQ0yYJ4uu(out string errorMsg, ushort start, int len, int tries)
        {
            return Write(out errorMsg, 3, start, string.Concat(Enumerable.Repeat("1234", len)), tries);
        }

        /// <summary>The user-area write, tried again up to lLO0txNKj5 times.</summary>
        private bool OOu0m3r7cu(out string errorMsg)
        {
            return lVQ0yYJ4uu(out errorMsg, SOC0uVa33k, JgI064IE2Q, 1 + lLO0txNKj5);
        }

        /// <summary>The user-area read, tried again up to lLO0txNKj5 times.</summary>
        private bool wWu0UmV4At(out string errorMsg)
        {
            DyH0HZcVjk.ReadUserdata = new ParamEpcReadUserdata { Start = SOC0uVa33k, Len = (byte)JgI064IE2Q };
            bool ok = pYM09Nqel8(out errorMsg);
            for (int i = 0; !ok && i < lLO0txNKj5; i++)
            {
                ok = pYM09Nqel8(out errorMsg);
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
            jmI02Nh5at.SendSynMsgRetry(msg, 3000, tries);
            errorMsg = msg.RtMsg;
            return msg.RtCode == 0;
        }

        /// <summary>One inventory round of the read message: true when the tag answered, with user data when asked.</summary>
        private bool pYM09Nqel8(out string errorMsg)
        {
            lock (yC90To3Xxm)
            {
                wKn0fdi38l = null;
                jmI02Nh5at.SendUnsynMsg(epc ? new MsgBaseInventoryEpc { AntennaEnable = antenna, Filter = filter, ReadUserdata = DyH0HZcVjk.ReadUserdata } : (Message)DyH0HZcVjk);
                Monitor.Wait(yC90To3Xxm, 3000);
                string userdata = (wKn0fdi38l as EncapedLogBaseEpcInfo)?.logBaseEpcInfo.Userdata ?? (wKn0fdi38l as EncapedLogBaseGJbInfo)?.logBaseGJbInfo.Userdata;
                errorMsg = wKn0fdi38l == null ? "未读到标签" : DyH0HZcVjk.ReadUserdata != null && string.IsNullOrEmpty(userdata) ? "未读到用户区" : "";
                return errorMsg.Length == 0;
            }
        }

        private void OnTag(string tagEpc, object msg)
        {
            if (QLg0rgY9gc)
            {
                lock (K6c0pdZUvA)
                {
                    if (!I6t0sBtDUK.Contains(tagEpc))
                    {
                        I6t0sBtDUK.Add(tagEpc);
                    }
                }
                lock (w8G0V9P40Q)
                {
                    Monitor.PulseAll(w8G0V9P40Q);
                }
            }
            lock (yC90To3Xxm)
            {
                wKn0fdi38l = wKn0fdi38l ?? msg;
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
            foreach (object o in new[] { F8I0i0dyjr, xXrWhBJUon, yC90To3Xxm })
            {
                lock (o)
                {
                    Monitor.PulseAll(o);
                }
            }
        }
    }
}

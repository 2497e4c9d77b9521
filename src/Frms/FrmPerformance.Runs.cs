/*
 * Hooks the performance window to a reader link and supplies what the test runs share: antenna
 * lists from the reader's capabilities, frequency and power setters, one-round tag reads and UI
 * updates. Tag and round-end events arrive from the link and meet a waiting reader thread through
 * the static syncLock monitor. Echo carries results to the UI thread, into the grid row of their
 * frequency or into the log. A test is queued on the thread pool only after its settings parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// The link, settings and result table of the tag, antenna and RSSI tests. Opened on the main
    /// window's link, or alone (performance run mode), where it connects through the connect dialog.
    /// </summary>
    public partial class FrmPerformance
    {
        /// <summary>
        /// The monitor shared by ReadSingle and the event handlers; it is static, so every window
        /// of this type shares it and the last-tag fields.
        /// </summary>
        private static object syncLock;
        private static EncapedLogBaseEpcInfo lastEpcTag;
        private static EncapedLogBase6bInfo last6bTag;
        // The last GB tag read.
        private static EncapedLogBaseGbInfo lastGbTag;
        private GClient clientConn;
        private bool alone = true;
        private MsgBaseGetCapabilities capabilities = new MsgBaseGetCapabilities();
        // The frequencies (MHz) of range index 9, in the reader's cursor order.
        private List<double> lsTagPerformanceX;
        private double tagHeight;
        // The tag's distance from the antenna (m).
        private double tagDistance;
        private int tagType;
        /// <summary>
        /// Set and cleared on the UI thread; volatile so other threads see the change without
        /// locking.
        /// </summary>
        private volatile bool isRunning;
        private short rssiCalibrationValue;
        private byte rssiAntennaNum = 1;
        private byte transmitAntennaNum = 1;

        public FrmPerformance()
        {
            InitializeComponent();
            // Parsed as doubles so Echo can find a result's row by its X value; grid rows follow
            // this list's order.
            lsTagPerformanceX = dicFrequency[(eFrequencyRange)9].Select(double.Parse).ToList();
            lsTagPerformanceX.ForEach(f => resultGrid.Rows.Add(f));
            // A progress report sets the row index plus one, so the bar is full after the last
            // frequency.
            progressBar.Maximum = lsTagPerformanceX.Count;
            FillAntennas();
            SetRunning(false);
        }

        public FrmPerformance(GClient clientConn)
            : this()
        {
            // When the main window supplies the link, the connect button stays off, and closing
            // leaves the link open.
            alone = false;
            Attach(clientConn);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The connect dialog hands its link to a main window; an unshown one lends it here.
            using (MainFormV4 host = new MainFormV4())
            {
                FrmCreateClient frm = new FrmCreateClient(host, eConnectType.TCP);
                if (frm.ShowDialog(this) == DialogResult.OK && host.clientConn != null)
                {
                    // The previous link, if any, loses its handlers and is closed before the new
                    // one is hooked.
                    Detach(true);
                    Attach(host.clientConn);
                }
            }
        }

        private void Attach(GClient client)
        {
            clientConn = client;
            clientConn.OnEncapedTagEpcLog += OnEpcLog;
            clientConn.OnEncapedTag6bLog += On6bLog;
            clientConn.OnEncapedTagGbLog += OnGbLog;
            clientConn.OnEncapedTagEpcOver += OnEpcOver;
            clientConn.OnEncapedTag6bOver += On6bOver;
            clientConn.OnEncapedTagGbOver += OnGbOver;
            clientConn.OnTcpDisconnected += OnDisconnected;
            // Capabilities are asked before the antenna lists are rebuilt, because FillAntennas
            // reads AntennaCount from this message.
            clientConn.SendSynMsg(capabilities);
            FillAntennas();
            Echo(new InvokePerfData(eShowPerfType.PerfConnected, "已连接 " + client.Name));
            SetRunning(false);
        }

        private void Detach(bool close)
        {
            if (clientConn == null)
            {
                return;
            }
            isRunning = false;
            clientConn.OnEncapedTagEpcLog -= OnEpcLog;
            clientConn.OnEncapedTag6bLog -= On6bLog;
            clientConn.OnEncapedTagGbLog -= OnGbLog;
            clientConn.OnEncapedTagEpcOver -= OnEpcOver;
            clientConn.OnEncapedTag6bOver -= On6bOver;
            clientConn.OnEncapedTagGbOver -= OnGbOver;
            clientConn.OnTcpDisconnected -= OnDisconnected;
            if (close)
            {
                clientConn.Close();
            }
        }

        private void FillAntennas()
        {
            foreach (ComboBox combo in new[] { cmbAntenna, cmbRssiAntenna })
            {
                combo.Items.Clear();
                // At least antenna 1 is offered even when AntennaCount is 0; with a count of 4,
                // both lists hold 1 to 4.
                for (int i = 1; i <= Math.Max(1, (int)capabilities.AntennaCount); i++)
                {
                    combo.Items.Add(i);
                }
                combo.SelectedIndex = 0;
            }
        }

        private void SetRunning(bool running)
        {
            // The test buttons need a link and no test running; connect is only for a window
            // opened alone.
            btnTag.Enabled = btnAnt.Enabled = btnRssi.Enabled = !running && clientConn != null;
            btnStop.Enabled = running;
            btnConnect.Enabled = !running && alone;
        }

        private void StartTest(WaitCallback run)
        {
            try
            {
                tagType = cmbTagType.SelectedIndex;
                tagHeight = double.Parse(txtHeight.Text.Trim());
                tagDistance = double.Parse(txtDistance.Text.Trim());
                transmitAntennaNum = Convert.ToByte(cmbAntenna.SelectedItem);
                rssiAntennaNum = Convert.ToByte(cmbRssiAntenna.SelectedItem);
            }
            catch (Exception)
            {
                // Any field that fails to parse, such as an empty height box, stops the start
                // here, before any state has changed.
                ShowTip(RCL.Val("txt_param_tips"), 2000);
                return;
            }
            progressBar.Value = 0;
            isRunning = true;
            SetRunning(true);
            ThreadPool.QueueUserWorkItem(run);
        }

        private void btnTag_Click(object sender, EventArgs e)
        {
            StartTest(RunTagPerformance);
        }

        private void btnAnt_Click(object sender, EventArgs e)
        {
            StartTest(RunAntennaPerformance);
        }

        private void btnRssi_Click(object sender, EventArgs e)
        {
            StartTest(RunRssiPerformance);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // This only clears the flag; nothing here interrupts the queued work or a pending
            // inventory round.
            isRunning = false;
        }

        private void FrmPerformance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Alone, this window is the program: its link and the hidden splash go with it.
            Detach(alone);
            if (alone)
            {
                Application.Exit();
            }
        }

        private void OnDisconnected(string readerName)
        {
            // Raised by the link; Echo moves the text to the UI thread, and because the type name
            // starts with Perf, it also lands in the link label.
            Echo(new InvokePerfData(eShowPerfType.PerfDisconnected, "连接断开 " + readerName));
        }

        private void Echo(InvokePerfData data)
        {
            // Calls from other threads are queued onto the UI thread; an
            // InvalidOperationException, as when the window has no handle, drops the update.
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action<InvokePerfData>(Echo), data);
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            if (IsDisposed)
            {
                return;
            }
            SeriesPoint point = data.Data as SeriesPoint;
            string type = data.Type.ToString();
            // Text or null data becomes a log line, with null read as the end marker; a type
            // ending in Over also re-enables the buttons, and a Perf type updates the link label.
            if (point == null)
            {
                logList.Items.Add(DateTime.Now.ToString("HH:mm:ss ") + (data.Data ?? "测试结束"));
                logList.TopIndex = logList.Items.Count - 1;
                if (type.EndsWith("Over"))
                {
                    SetRunning(false);
                }
                else if (type.StartsWith("Perf"))
                {
                    lblLink.Text = data.Data.ToString();
                }
                return;
            }
            // Results find their row by frequency: a point at the fourth listed frequency gives
            // row 3, so progress becomes 4.
            int row = lsTagPerformanceX.IndexOf(Convert.ToDouble(point.ValueX));
            if (type.EndsWith("Progress"))
            {
                progressBar.Value = row + 1;
            }
            else
            {
                // Other types name the grid column directly; the point's Tag, when set, is shown
                // instead of its first Y value.
                resultGrid.Rows[row].Cells[type].Value = point.Tag ?? point.ValueY[0];
            }
        }

        private bool changeFrequency(int cursor)
        {
            // Selects a single frequency by its cursor; the result is true only when the reader
            // answers with code 0.
            MsgBaseSetFrequency msg = new MsgBaseSetFrequency { ListFreqCursor = new List<byte> { (byte)cursor } };
            clientConn.SendSynMsg(msg);
            return msg.RtCode == 0;
        }

        private bool changePower(int power)
        {
            MsgBaseSetPower msg = new MsgBaseSetPower { DicPower = new Dictionary<byte, byte> { { transmitAntennaNum, (byte)power } } };
            clientConn.SendSynMsg(msg);
            return msg.RtCode == 0;
        }

        private object ReadSingleEpcTag()
        {
            // The mask has one bit for the transmit antenna: antenna 3 gives 1 << 2, which is 4.
            return ReadSingle(new MsgBaseInventoryEpc { AntennaEnable = 1u << (transmitAntennaNum - 1) }, () => lastEpcTag);
        }

        private object ReadSingle6bTag()
        {
            return ReadSingle(new MsgBaseInventory6b { AntennaEnable = 1u << (transmitAntennaNum - 1) }, () => last6bTag);
        }

        private object ReadSingleGbTag()
        {
            return ReadSingle(new MsgBaseInventoryGb { AntennaEnable = 1u << (transmitAntennaNum - 1) }, () => lastGbTag);
        }

        /// <summary>One inventory round on the transmit antenna: the first tag it reports, or null.</summary>
        private object ReadSingle(Message inventory, Func<object> last)
        {
            // All three last-tag fields are cleared, so a tag left from an earlier round or from
            // another tag type is not returned.
            lock (syncLock)
            {
                lastEpcTag = null;
                last6bTag = null;
                lastGbTag = null;
                clientConn.SendUnsynMsg(inventory);
                // Wait releases the lock so the log handlers can record a tag; a round-over pulse
                // wakes it early, and otherwise it gives up after one second and returns whatever
                // arrived, possibly null.
                Monitor.Wait(syncLock, 1000);
                return last();
            }
        }

        private void OnEpcLog(EncapedLogBaseEpcInfo msg)
        {
            lock (syncLock)
            {
                // Only the first tag of a round is kept; later reports in the same round are
                // ignored.
                lastEpcTag = lastEpcTag ?? msg;
            }
        }

        private void On6bLog(EncapedLogBase6bInfo msg)
        {
            lock (syncLock)
            {
                last6bTag = last6bTag ?? msg;
            }
        }

        private void OnGbLog(EncapedLogBaseGbInfo msg)
        {
            lock (syncLock)
            {
                lastGbTag = lastGbTag ?? msg;
            }
        }

        private void OnEpcOver(EncapedLogBaseEpcOver msg)
        {
            OnOver();
        }

        private void On6bOver(EncapedLogBase6bOver msg)
        {
            OnOver();
        }

        private void OnGbOver(EncapedLogBaseGbOver msg)
        {
            OnOver();
        }

        private void OnOver()
        {
            lock (syncLock)
            {
                // Wakes ReadSingle's wait as soon as the reader ends a round of any tag type.
                Monitor.PulseAll(syncLock);
            }
        }
    }
}

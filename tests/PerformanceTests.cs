/*
 * Exercises the performance windows (FrmPerformance, FrmPerformanceRw, FrmPerformanceGJbRw) either
 * over a GClient connected to the simulated reader or over a never-opened GClient, to cover runs
 * that get no answer. Runs are shortened by replacing the form's private frequency list before the
 * start click. The end of a run is detected by polling until the form's start button is enabled
 * again. Results are read from the result grid or from private counters through Ui reflection. The
 * startup test also changes process-wide settings and the working directory, and puts them back in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// The performance windows against the reader stand-in.
    /// </summary>
    public class PerformanceTests : IClassFixture<ReaderSimFixture>
    {
        /// <summary>
        /// Shared per class by xunit; tests either take a client from Open or use the port for the
        /// configured link.
        /// </summary>
        private readonly ReaderSimFixture sim;

        public PerformanceTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        /// <summary>
        /// Reads a result cell as a string; Convert.ToString turns a null cell value into an empty
        /// string.
        /// </summary>
        private static string Cell(FrmPerformance form, int row, string column)
        {
            return Convert.ToString(Ui.Field<DataGridView>(form, "resultGrid").Rows[row].Cells[column].Value);
        }

        /// <summary>Starts a test by its button on the first frequencies only and waits for its end.</summary>
        private static void RunTest(FrmPerformance form, string button, int points)
        {
            // Replaces the list with a new one holding only the first points frequencies, so the
            // form's own list is not changed in place; with points = 2 the grid gets rows 0 and 1.
            List<double> all = Ui.Field<List<double>>(form, "lsTagPerformanceX");
            Ui.SetField(form, "lsTagPerformanceX", all.Take(points).ToList());
            Ui.Click(form, button);
            // btnTag being enabled again marks the end of any of the three tests, not just the tag
            // test; a run still going after 60 s fails with the message.
            Assert.True(Ui.Pump(() => Ui.Field<Button>(form, "btnTag").Enabled, 60000), "test did not end");
        }

        [Fact]
        public void RunModeTagInventoryOpensThePerformanceWindowWhichConnectsThroughTheConnectDialog()
        {
            string dir = Environment.CurrentDirectory;
            // RunMode and the TCP link are process-wide settings, saved here and restored in
            // finally.
            string runMode = AppConfigControl.Instance.RunMode, link = AppConfigControl.Instance.TcpClientParam;
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AppConfigControl.Instance.RunMode = "TagInventory";
                AppConfigControl.Instance.TcpClientParam = "127.0.0.1:" + sim.Port;
                SplashScreenForm splash = new SplashScreenForm();
                // Reading Handle creates the splash's native window without showing it.
                _ = splash.Handle;
                FrmPerformance form;
                // The connect dialog's OK is clicked; a repeat-run question (another copy running) is answered OK.
                using (Ui.OnModal<Form>(f =>
                {
                    if (f is FrmCreateClient)
                    {
                        Ui.Click(f, "btnOk_Click");
                    }
                    else
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                }))
                {
                    // Runs the splash's worker step and its timer tick directly instead of waiting
                    // for the real timer.
                    Ui.Call(splash, "ThreadWorker");
                    Ui.Click(splash, "timerBlueStrip_Tick");
                    form = Application.OpenForms.OfType<FrmPerformance>().Single(f => f.Visible);
                    // Until the connect dialog has been used, the test buttons stay disabled.
                    Assert.False(Ui.Field<Button>(form, "btnTag").Enabled);
                    Ui.Click(form, "btnConnect_Click");
                }
                Assert.True(Ui.Field<Button>(form, "btnTag").Enabled);
                RunTest(form, "btnRssi_Click", 2);
                // Row 1 is the second of the two frequencies kept by RunTest.
                Assert.Equal("40", Cell(form, 1, "RssiPerformancePoint"));
                Ui.SetField(form, "alone", false);
                form.Dispose();
                splash.Dispose();
            }
            finally
            {
                AppConfigControl.Instance.RunMode = runMode;
                AppConfigControl.Instance.TcpClientParam = link;
                Environment.CurrentDirectory = dir;
            }
        }

        [Fact]
        public void TagTestFindsEachTagTypeAtTheLowestPowerAndMarksAMissWithX()
        {
            GClient client = sim.Open();
            using (FrmPerformance form = new FrmPerformance(client))
            {
                // EPC, 6B and GB tags answer on antenna 1 at the first power; no 6B tag is on antenna 4.
                foreach (int type in new[] { 0, 1, 2 })
                {
                    Ui.Index(form, "cmbTagType", type);
                    RunTest(form, "btnTag_Click", 2);
                    // Expected minimum power is 0 − 7 − Lbs(803.75, 0, 1), rounded to 2 decimals
                    // and compared as text with row 1.
                    Assert.Equal(Math.Round(0 - 7 - Api.Utils.Util.Lbs(803.75, 0, 1), 2).ToString(), Cell(form, 1, "TagPerformancePointMinPower"));
                    // Found tags must report an RSSI between 60 and 80 inclusive.
                    Assert.InRange(double.Parse(Cell(form, 1, "TagPerformancePointRSSI")), 60, 80);
                }
                // Type index 1 on antenna index 3, over one frequency: that tag is never found, so
                // both cells of row 0 must hold "X".
                Ui.Index(form, "cmbTagType", 1);
                Ui.Index(form, "cmbAntenna", 3);
                RunTest(form, "btnTag_Click", 1);
                Assert.Equal("X", Cell(form, 0, "TagPerformancePointMinPower"));
                Assert.Equal("X", Cell(form, 0, "TagPerformancePointRSSI"));
            }
            client.Close();
        }

        [Fact]
        public void AntennaTestShowsForwardReflectedPowerAndTheirDifference()
        {
            GClient client = sim.Open();
            using (FrmPerformance form = new FrmPerformance(client))
            {
                RunTest(form, "btnAnt_Click", 3);
                // For row 2: forward 120, reflected 40, and their difference 120 − 40 = 80.
                Assert.Equal(new[] { "120", "40", "80" }, new[] { "AntPerformancePerfPoint", "AntPerformanceSuffPoint", "AntPerformanceStandingWare" }.Select(c => Cell(form, 2, c)));
            }
            client.Close();
        }

        [Fact]
        public void EveryTestEndsWhenTheReaderDoesNotAnswer()
        {
            // The GClient is never opened, so every request made by a run gets no answer.
            using (FrmPerformance form = new FrmPerformance(new GClient()))
            {
                // One frequency is enough, since each run has to stop at its first unanswered
                // request.
                Ui.SetField(form, "lsTagPerformanceX", new List<double> { 802.75 });
                foreach (string run in new[] { "RunTagPerformance", "RunAntennaPerformance", "RunRssiPerformance" })
                {
                    // Each run method is entered with isRunning already true, as a started run
                    // would be, and must clear it on its own.
                    Ui.SetField(form, "isRunning", true);
                    // The object array holds the run method's single argument, passed as null.
                    Ui.Call(form, run, new object[] { null });
                    Assert.False(Ui.Field<bool>(form, "isRunning"));
                }
                // One end line per run method is expected, so exactly 3 log lines end with the end
                // marker.
                Assert.Equal(3, Ui.Field<ListBox>(form, "logList").Items.Cast<string>().Count(s => s.EndsWith("测试结束")));
            }
        }

        /// <summary>
        /// Builds a one-row grid whose only column is named GlobalParam.PC and holds the given EPC;
        /// the read/write windows take that row as the selected tag.
        /// </summary>
        private static DataGridViewRow Row(string epc)
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add(GlobalParam.PC, GlobalParam.PC);
            grid.Rows.Add(epc);
            return grid.Rows[0];
        }

        /// <summary>
        /// Clicks a start button and waits up to 60 s until btnInvStart is enabled again, which
        /// marks the end of any test in these windows.
        /// </summary>
        private static void Run(FrmPerformanceGJbRw form, string button)
        {
            Ui.Click(form, button);
            Assert.True(Ui.Pump(() => Ui.Field<Button>(form, "btnInvStart").Enabled, 60000), "test did not end");
        }

        [Fact]
        public void EpcReadWriteTestWritesAndReadsTheUserAreaOfTheSelectedTag()
        {
            GClient client = sim.Open();
            using (FrmPerformanceRw form = new FrmPerformanceRw(client, Row("E28011700000020A1B2C0002"), 1))
            {
                // Five cycles on area index 1: 5 writes and 5 reads must be done, and the last tag
                // read must carry user data 12341234.
                Ui.Text(form, "txtRwCount", "5");
                Ui.Index(form, "cmbRwArea", 1);
                Run(form, "btnRwStart_Click");
                Assert.Equal(5, Ui.Field<int>(form, "rwWritesDone"));
                Assert.Equal(5, Ui.Field<int>(form, "rwReadsDone"));
                Assert.Equal("12341234", ((EncapedLogBaseEpcInfo)Ui.Field<object>(form, "lastReadTag")).logBaseEpcInfo.Userdata);
            }
            // Without a selected tag nothing is written.
            using (FrmPerformanceRw form = new FrmPerformanceRw(client, null, 1))
            {
                Ui.Text(form, "txtRwCount", "2");
                // Reads are switched off so the write count alone shows that nothing was sent
                // without a tag.
                Ui.Check(form, "chkRwRead", false);
                Run(form, "btnRwStart_Click");
                Assert.Equal(0, Ui.Field<int>(form, "rwWritesDone"));
                Assert.Contains("未选择标签", Ui.Field<TextBox>(form, "txtRwLog").Text);
            }
            client.Close();
        }

        [Fact]
        public void GJbInventoryAndTimeoutTestsCountRoundsAndAnswers()
        {
            GClient client = sim.Open();
            using (FrmPerformanceGJbRw form = new FrmPerformanceGJbRw(client, Row("7B0000000000000000000201"), 1))
            {
                // Three rounds with a target of 1 tag and target counting on: every round reaches
                // the target, and one distinct tag is counted.
                Ui.Text(form, "txtInvRounds", "3");
                Ui.Text(form, "txtInvTarget", "1");
                Ui.Check(form, "chkInvCountTarget", true);
                Run(form, "btnInvStart_Click");
                Assert.Equal(3, Ui.Field<int>(form, "invRoundsDone"));
                Assert.Equal(3, Ui.Field<int>(form, "invRoundsAtTarget"));
                Assert.Equal(1, Ui.Field<int>(form, "invTagCount"));

                // Three timed passes with a 300 ms timeout, all of which must be answered.
                Ui.Text(form, "txtToCount", "3");
                Ui.Text(form, "txtToTimeout", "300");
                Run(form, "btnToStart_Click");
                Assert.Equal(3, Ui.Field<int>(form, "toAnswered"));
                // Each pass is timed on its own: the reader answers at its 300 ms timeout.
                Assert.InRange(Ui.Field<long>(form, "toResponseTime"), 250, 600);
            }
            client.Close();
        }

        [Fact]
        public void TimeoutTestCountsUnansweredPassesAtTheMessageTimeout()
        {
            // Unconnected client: 2 passes of 100 ms timeout with 50 ms margin must all run out
            // unanswered.
            using (FrmPerformanceGJbRw form = new FrmPerformanceGJbRw(new GClient(), null, 1))
            {
                Ui.Text(form, "txtToCount", "2");
                Ui.Text(form, "txtToTimeout", "100");
                Ui.Text(form, "txtToMargin", "50");
                Run(form, "btnToStart_Click");
                Assert.Equal(2, Ui.Field<int>(form, "toPassesDone"));
                Assert.Equal(0, Ui.Field<int>(form, "toAnswered"));
                // An unanswered pass records the timeout itself, 100, as its response time.
                Assert.Equal(100, Ui.Field<long>(form, "toResponseTime"));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 15: the performance windows against the reader stand-in.
    /// </summary>
    public class PerformanceTests : IClassFixture<ReaderSimFixture>
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly ReaderSimFixture sim;

        public PerformanceTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        // FrmPerformanceRw's members are its base window's.
        private static Type Owner(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetMember(name, Any).Length == 0)
            {
                t = t.BaseType;
            }
            return t;
        }

        private static T Get<T>(object o, string name)
        {
            return (T)Owner(o, name).GetField(name, Any).GetValue(o);
        }

        private static void Set(object o, string name, object value)
        {
            Owner(o, name).GetField(name, Any).SetValue(o, value);
        }

        private static void Call(object o, string name, params object[] args)
        {
            Owner(o, name).GetMethod(name, Any).Invoke(o, args);
        }

        private static void Click(Form form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < 60000, "test did not end");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static string Cell(FrmPerformance form, int row, string column)
        {
            return Convert.ToString(Get<DataGridView>(form, "resultGrid").Rows[row].Cells[column].Value);
        }

        /// <summary>Starts a test by its button on the first frequencies only and waits for its end.</summary>
        private static void RunTest(FrmPerformance form, string button, int points)
        {
            List<double> all = Get<List<double>>(form, "lsTagPerformanceX");
            Set(form, "lsTagPerformanceX", all.Take(points).ToList());
            Click(form, button);
            WaitFor(() => Get<Button>(form, "btnTag").Enabled);
        }

        [Fact]
        public void RunModeTagInventoryOpensThePerformanceWindowWhichConnectsThroughTheConnectDialog()
        {
            string dir = Environment.CurrentDirectory;
            string runMode = AppConfigControl.Instance.RunMode, link = AppConfigControl.Instance.TcpClientParam;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f is FrmCreateClient)
                    {
                        Click(f, "btnOk_Click");
                    }
                    else
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AppConfigControl.Instance.RunMode = "TagInventory";
                AppConfigControl.Instance.TcpClientParam = "127.0.0.1:" + sim.Port;
                SplashScreenForm splash = new SplashScreenForm();
                _ = splash.Handle;
                Call(splash, "ThreadWorker");
                Call(splash, "timerBlueStrip_Tick", null, EventArgs.Empty);
                FrmPerformance form = Application.OpenForms.OfType<FrmPerformance>().Single(f => f.Visible);
                Assert.False(Get<Button>(form, "btnTag").Enabled);
                closer.Start();
                Click(form, "btnConnect_Click");
                closer.Stop();
                Assert.True(Get<Button>(form, "btnTag").Enabled);
                RunTest(form, "btnRssi_Click", 2);
                Assert.Equal("40", Cell(form, 1, "RssiPerformancePoint"));
                Set(form, "alone", false);
                form.Dispose();
                splash.Dispose();
            }
            finally
            {
                closer.Dispose();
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
                    Get<ComboBox>(form, "cmbTagType").SelectedIndex = type;
                    RunTest(form, "btnTag_Click", 2);
                    Assert.Equal(Math.Round(0 - 7 - Api.Utils.Util.Lbs(803.75, 0, 1), 2).ToString(), Cell(form, 1, "TagPerformancePointMinPower"));
                    Assert.InRange(double.Parse(Cell(form, 1, "TagPerformancePointRSSI")), 60, 80);
                }
                Get<ComboBox>(form, "cmbTagType").SelectedIndex = 1;
                Get<ComboBox>(form, "cmbAntenna").SelectedIndex = 3;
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
                Assert.Equal(new[] { "120", "40", "80" }, new[] { "AntPerformancePerfPoint", "AntPerformanceSuffPoint", "AntPerformanceStandingWare" }.Select(c => Cell(form, 2, c)));
            }
            client.Close();
        }

        [Fact]
        public void EveryTestEndsWhenTheReaderDoesNotAnswer()
        {
            using (FrmPerformance form = new FrmPerformance(new GClient()))
            {
                Set(form, "lsTagPerformanceX", new List<double> { 802.75 });
                foreach (string run in new[] { "RunTagPerformance", "RunAntennaPerformance", "RunRssiPerformance" })
                {
                    Set(form, "isRunning", true);
                    Call(form, run, new object[] { null });
                    Assert.False(Get<bool>(form, "isRunning"));
                }
                Assert.Equal(3, Get<ListBox>(form, "logList").Items.Cast<string>().Count(s => s.EndsWith("测试结束")));
            }
        }

        private static DataGridViewRow Row(string epc)
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add(GlobalParam.PC, GlobalParam.PC);
            grid.Rows.Add(epc);
            return grid.Rows[0];
        }

        private static void Run(FrmPerformanceGJbRw form, string button)
        {
            Click(form, button);
            WaitFor(() => Get<Button>(form, "btnInvStart").Enabled);
        }

        [Fact]
        public void EpcReadWriteTestWritesAndReadsTheUserAreaOfTheSelectedTag()
        {
            GClient client = sim.Open();
            using (FrmPerformanceRw form = new FrmPerformanceRw(client, Row("E28011700000020A1B2C0002"), 1))
            {
                Get<TextBox>(form, "txtRwCount").Text = "5";
                Get<ComboBox>(form, "s62Wp8WqHg").SelectedIndex = 1;
                Run(form, "btnRwStart_Click");
                Assert.Equal(5, Get<int>(form, "tPc0QcgxJi"));
                Assert.Equal(5, Get<int>(form, "xan0ZMuM8l"));
                Assert.Equal("12341234", ((EncapedLogBaseEpcInfo)Get<object>(form, "wKn0fdi38l")).logBaseEpcInfo.Userdata);
            }
            // Without a selected tag nothing is written.
            using (FrmPerformanceRw form = new FrmPerformanceRw(client, null, 1))
            {
                Get<TextBox>(form, "txtRwCount").Text = "2";
                Get<CheckBox>(form, "EDxWx7nq4S").Checked = false;
                Run(form, "btnRwStart_Click");
                Assert.Equal(0, Get<int>(form, "tPc0QcgxJi"));
                Assert.Contains("未选择标签", Get<TextBox>(form, "txtRwLog").Text);
            }
            client.Close();
        }

        [Fact]
        public void GJbInventoryAndTimeoutTestsCountRoundsAndAnswers()
        {
            GClient client = sim.Open();
            using (FrmPerformanceGJbRw form = new FrmPerformanceGJbRw(client, Row("7B0000000000000000000201"), 1))
            {
                Get<TextBox>(form, "txtInvRounds").Text = "3";
                Get<TextBox>(form, "txtInvTarget").Text = "1";
                Get<CheckBox>(form, "of5WfId4nY").Checked = true;
                Run(form, "btnInvStart_Click");
                Assert.Equal(3, Get<int>(form, "fnF0WcQChk"));
                Assert.Equal(3, Get<int>(form, "cFs0xXiL9s"));
                Assert.Equal(1, Get<int>(form, "vql0AJ1ye2"));

                Get<TextBox>(form, "txtToCount").Text = "3";
                Get<TextBox>(form, "txtToTimeout").Text = "300";
                Run(form, "btnToStart_Click");
                Assert.Equal(3, Get<int>(form, "XV6Wdtq25K"));
                // Each pass is timed on its own: the reader answers at its 300 ms timeout.
                Assert.InRange(Get<long>(form, "TbaWqEYN6R"), 250, 600);
            }
            client.Close();
        }

        [Fact]
        public void TimeoutTestCountsUnansweredPassesAtTheMessageTimeout()
        {
            using (FrmPerformanceGJbRw form = new FrmPerformanceGJbRw(new GClient(), null, 1))
            {
                Get<TextBox>(form, "txtToCount").Text = "2";
                Get<TextBox>(form, "txtToTimeout").Text = "100";
                Get<TextBox>(form, "txtToMargin").Text = "50";
                Run(form, "btnToStart_Click");
                Assert.Equal(2, Get<int>(form, "WYXWPAFayL"));
                Assert.Equal(0, Get<int>(form, "XV6Wdtq25K"));
                Assert.Equal(100, Get<long>(form, "TbaWqEYN6R"));
            }
        }
    }
}

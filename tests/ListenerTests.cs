/*
 * Tests drive the program's windows through the Ui helper, reading fields and calling handlers by
 * reflection. One test starts the HTTP listener on a free loopback port, checks its answers, the
 * report log and the served upgrade file, and stops it in a finally block. Others check the
 * private path resolver, the inventory filter behind its licence tip, culture-dependent labels and
 * closing during a read. They share the AppConfigControl.Instance settings, so a test that changes
 * them restores them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// HTTP report listener and app-upgrade push, inventory filter behind the licence, language, closing.
    /// </summary>
    public class ListenerTests
    {
        [Fact]
        public void ListenerAnswersRoutesLogsPostedReportAndServesThePushedFile()
        {
            // FreePort binds port 0 and releases it, so the listener binds a port that was free a
            // moment earlier. The trailing slash lets later paths be appended directly.
            string url = "http://127.0.0.1:" + Ui.FreePort() + "/";
            // The Guid keeps a file left by an earlier run from matching this one.
            string apk = Path.Combine(Path.GetTempPath(), "UpgradeTest" + Guid.NewGuid().ToString("N") + ".apk");
            File.WriteAllText(apk, "apk-data");
            // The push copies the package here, under RootPath plus "files/", which is where the
            // listener serves it from.
            string served = AppConfigControl.Instance.RootPath + "files/" + Path.GetFileName(apk);
            using (FrmHttpReportListener form = new FrmHttpReportListener(null))
            using (WebClient web = new WebClient())
            {
                form.Show();
                Ui.Text(form, "txtServer", url);
                // btnStart_Click toggles the listener: this click starts it and the one in finally
                // stops it.
                Ui.Click(form, "btnStart_Click");
                try
                {
                    // A GET on the root gets the fixed greeting text.
                    Assert.Equal("hello,I'm reader!", web.DownloadString(url));
                    // A POST to reader!report is answered with resultCode 0 whatever the body
                    // holds.
                    Assert.Equal("{\"resultCode\":0,\"resultMsg\":\"success\"}", web.UploadString(url + "reader!report", "{\"epc\":\"E2001234\"}"));
                    // The log line is written through the window's messages, so the test pumps
                    // them for up to 2000 ms.
                    Assert.True(Ui.Pump(() => Ui.Text(form, "tbxUpLog").Contains("{\"epc\":\"E2001234\"}"), 2000));
                    // Without a reader link the push stops at its tip, after the copy it serves.
                    Ui.Text(form, "tbxFile", apk);
                    Ui.Click(form, "btnUpgradeApp_Click");
                    Assert.True(Ui.Tip(form, "err_no_comm"));
                    Assert.Equal("apk-data", web.DownloadString(url + "files/" + Path.GetFileName(apk)));
                    // A download still runs while the other worker reads the same package.
                    using (new FileStream(served, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // The served file is open with FileShare.Read here, so the listener must
                        // open it for reading only.
                        Assert.Equal("apk-data", web.DownloadString(url + "files/" + Path.GetFileName(apk)));
                    }
                    // Pushing the copy that already lies in the files folder keeps it.
                    Ui.ClearTips(form);
                    // Source and target are now the same path, so the push must not truncate the
                    // file by copying it onto itself.
                    Ui.Text(form, "tbxFile", served);
                    Ui.Click(form, "btnUpgradeApp_Click");
                    Assert.True(Ui.Tip(form, "err_no_comm"));
                    Assert.Equal("apk-data", File.ReadAllText(served));
                }
                finally
                {
                    // Stopping in finally frees the port even when an assert above fails.
                    Ui.Click(form, "btnStart_Click");
                    File.Delete(apk);
                    File.Delete(served);
                }
            }
        }

        [Fact]
        public void FileRequestsResolveOnlyInsideTheFilesFolder()
        {
            // ResolveFilePath is private and static, so the test reaches it by reflection and
            // invokes it with a null target.
            MethodInfo resolve = typeof(FrmHttpReportListener).GetMethod("ResolveFilePath", BindingFlags.Static | BindingFlags.NonPublic);
            string root = AppConfigControl.Instance.RootPath;
            Assert.Equal(Path.GetFullPath(root + "files/a.apk"), resolve.Invoke(null, new object[] { root, "files/a.apk" }));
            // A ".." segment that leaves the files folder resolves to null.
            Assert.Null(resolve.Invoke(null, new object[] { root, "files/../config.xml" }));
            // "files2" shares the prefix "files", so the check is by folder and not by string
            // start.
            Assert.Null(resolve.Invoke(null, new object[] { root, "files2/a.apk" }));
        }

        [Fact]
        public void FilterStaysBehindLicenceAndBuildsFromGridEpcs()
        {
            using (MainFormV4 main = new MainFormV4())
            {
                // Without a licence the handler shows INV_LANG_014 and opens no filter window.
                Ui.Click(main, "OpenInventoryFilter");
                Assert.True(Ui.Tip(main, "INV_LANG_014"));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FrmInventoryFilter);

                DataGridView grid = Ui.Field<DataGridView>(main, "dataGrid");
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(grid);
                grid.Rows.Add(row);
                row.Cells[GlobalParam.PC].Value = "E20000001111";
                // The filter form reads the tags from dicTagViewRow, so the grid row is registered
                // there too.
                main.dicTagViewRow["k"] = row;
                using (FrmInventoryFilter filter = new FrmInventoryFilter(main))
                {
                    Ui.Click(filter, "btnAddTip_Click");
                    DataGridViewRow added = Ui.Field<DataGridView>(filter, "dgvwFilter").Rows.Cast<DataGridViewRow>().Single();
                    // The 12 hex digits of "E20000001111" give 12 × 4 = 48 bits, starting at bit
                    // 32.
                    Assert.Equal(new object[] { "EPC", (ushort)32, (byte)48, "E20000001111" }, added.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                }
            }
            // Reading back a list whose first entry has area 0 moves past that entry and ends.
            using (ReaderSimFixture sim = new ReaderSimFixture())
            using (MainFormV4 main = Ui.Connected(sim))
            using (FrmInventoryFilter filter = new FrmInventoryFilter(main))
            {
                main.clientConn.SendSynMsg(new MsgBaseSetMutiMatch { Index = 0, Filter = new ParamEpcFilter { Area = 0, BitLength = 8, BData = new byte[] { 0x11 }, HexData = "11" } });
                // The second entry sets area 1, starting at bit 32 and 8 bits long.
                main.clientConn.SendSynMsg(new MsgBaseSetMutiMatch { Index = 0xFFFFFFFE, Filter = new ParamEpcFilter { Area = 1, BitStart = 32, BitLength = 8, BData = new byte[] { 0xE2 }, HexData = "E2" } });
                Ui.Click(filter, "btnMatchGet_Click");
                // The tip counts one filter, so the area-0 entry at index 0 is not counted.
                Assert.True(Ui.Tip(filter, "命令执行成功,已设置1个过滤器", 5000));
                main.CloseConn();
            }
        }

        // The toggle writes these culture names and restarts (not run here: the restart would start the runner again).
        [Theory]
        [InlineData("en-US")]
        [InlineData("zh-CN")]
        public void LoadAppliesEnglishLabelsOnlyForTheCultureTheLanguageToggleWrites(string lang)
        {
            // Language lives in the shared settings, so it is saved and put back in finally.
            string saved = AppConfigControl.Instance.Language;
            MainFormV4 main = Ui.NewMain();
            try
            {
                AppConfigControl.Instance.Language = lang;
                // Call matches by name and two arguments, so the handler runs instead of a base
                // OnFormLoad with another parameter count.
                Ui.Click(main, "OnFormLoad");
                // Only en-US gives a title starting with "GClient " and the "English" settings
                // button.
                Assert.Equal(lang == "en-US", main.Text.StartsWith("GClient "));
                Assert.Equal(lang == "en-US", Ui.Field<MetroShell>(main, "metroShell").SettingsButtonText == "English");
            }
            finally
            {
                AppConfigControl.Instance.Language = saved;
                // Release removes this window's SDK log handlers before it is disposed.
                Ui.Release(main);
            }
        }

        [Fact]
        public void ClosingWhileReadingAsksToStopTheReaderAndClosesTheLinkEitherWay()
        {
            using (ReaderSimFixture sim = new ReaderSimFixture())
            using (MainFormV4 main = Ui.NewMain())
            {
                foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    Ui.Open(main, sim);
                    // A running read is what makes closing ask first.
                    Ui.Click(main, "SendInventory");
                    bool asked = false;
                    string tips;
                    // The timer fires inside the dialog's own loop and answers every modal window
                    // except the main one.
                    using (Ui.OnModal<Form>(f => { asked = true; f.DialogResult = answer; }, f => !(f is MainFormV4)))
                    {
                        // As when the program exits: the handler then leaves out its own Application.Exit.
                        tips = Ui.Act(main, "OnFormClosing", null, new FormClosingEventArgs(CloseReason.ApplicationExitCall, false));
                    }
                    Assert.True(asked);
                    // Only OK shows the INV_LANG_004 tip; Cancel shows none.
                    Assert.Equal(answer == DialogResult.OK ? RCL.Val("INV_LANG_004") : null, tips);
                    Assert.Equal(eReaderState.Connected, Ui.Field<eReaderState>(main, "readerState"));
                    MsgAppHeartbeat heartbeat = new MsgAppHeartbeat();
                    main.clientConn.SendSynMsg(heartbeat);
                    // A nonzero return code means the heartbeat got no success answer, so the link
                    // is closed after either answer.
                    Assert.NotEqual(0, heartbeat.RtCode);
                }
            }
        }
    }
}

/*
 * Drives the demo's main window and its maintenance dialogs against the simulated reader from
 * ReaderSimFixture, and checks the results by sending protocol messages straight over the window's
 * GClient. Each test opens a connected main window with Ui.Connected, reaches handlers and
 * controls by name through Ui, and calls CloseConn before the using disposes the window. A modal
 * prompt is answered only if the click that raises it runs inside a Ui.OnModal scope. xunit
 * creates one fixture for the whole class, so all tests here talk to the same reader process and
 * its state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Reader maintenance (upgrade, cache, custom command, pass-through, reader info).
    /// </summary>
    public class MaintenanceTests : IClassFixture<ReaderSimFixture>
    {
        /// <summary>
        /// The one fixture xunit creates for the class, passed into every test's constructor; its
        /// port is what Ui.Connected connects to.
        /// </summary>
        private readonly ReaderSimFixture sim;

        public MaintenanceTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        /// <summary>
        /// Reads antenna 1's power with a synchronous get: SendSynMsg fills DicPower on the message
        /// object itself, so the value is read from get after the call, and the dictionary indexer
        /// throws if the answer holds no antenna 1.
        /// </summary>
        private static byte Power(GClient client)
        {
            MsgBaseGetPower get = new MsgBaseGetPower();
            client.SendSynMsg(get);
            return get.DicPower[1];
        }

        [Fact]
        public void ResetStopsTheReaderAndConfirmedRestoreBringsBackItsSettingsFile()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                GClient client = main.clientConn;
                ManualResetEventSlim over = new ManualResetEventSlim();
                // Hooked before the inventory starts so the end-of-inventory message cannot arrive
                // unobserved; Wait(3000) below then proves the reset click ended the read.
                client.OnEncapedTagEpcOver += m => over.Set();
                client.SendSynMsg(new MsgBaseInventoryEpc { AntennaEnable = 1, InventoryMode = 1 });
                // Compared with RCL.Val of the same key rather than the raw literal, so the check
                // follows the loaded text table.
                Assert.Equal(RCL.Val("已发送复位标签Buffer指令!!"), Ui.Act(main, "OnResetClick"));
                Assert.True(over.Wait(3000));

                // Power is moved to 20 first so that a restore shows up as a change.
                client.SendSynMsg(new MsgBaseSetPower { DicPower = new Dictionary<byte, byte> { { 1, 20 } } });
                // Order matters: Cancel must come first, because after OK the power is already 30
                // and a later Cancel could not be told apart from a restore.
                foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    // The predicate skips the main window, so only the confirmation dialog
                    // receives the answer.
                    using (Ui.OnModal<Form>(f => f.DialogResult = answer, f => !(f is MainFormV4)))
                    {
                        Ui.Click(main, "RestoreDefaultsClick");
                    }
                    // Cancel must leave the 20 just set; OK must bring the reader back to 30.
                    Assert.Equal(answer == DialogResult.OK ? 30 : 20, Power(client));
                }
                main.CloseConn();
            }
        }

        [Fact]
        public void GetCacheReplaysTheReadersCachedTagsUntilTheCacheIsCleared()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                // The form's private message queue, read through reflection and always touched
                // under lock on the queue object itself.
                Queue<string> log = Ui.Field<Queue<string>>(main, "pendingMessages");
                Func<bool> cacheOver = () => { lock (log) { return log.Any(l => l.Contains("Cache Tag over")); } };
                Ui.Click(main, "SendInventory");
                // The reader is expected to report exactly two tags before the inventory is
                // stopped.
                Assert.True(Ui.Pump(() => main.dicTagViewRow.Count == 2, 3000));
                Ui.Click(main, "StopInventory");
                // First pass: the cache still holds both tags, so 2 rows come back; that pass ends
                // with ClearCacheClick, so the second pass must replay 0 rows.
                foreach (bool cleared in new[] { false, true })
                {
                    // Empties the tag table so the count afterwards holds only tags replayed from
                    // the cache.
                    Ui.Click(main, "ResetInventoryData");
                    Assert.Equal(RCL.Val("设置成功，指令完成"), Ui.Act(main, "linkGetCache_Click"));
                    Assert.True(Ui.Pump(cacheOver, 3000));
                    Assert.Equal(cleared ? 0 : 2, main.dicTagViewRow.Count);
                    Assert.Equal(RCL.Val("缓存清除指令完成"), Ui.Act(main, "ClearCacheClick"));
                    // Clearing the log makes the next pass wait for a new "Cache Tag over" line
                    // instead of matching the previous one.
                    lock (log)
                    {
                        log.Clear();
                    }
                }
                main.CloseConn();
            }
        }

        [Fact]
        public void CustomCommandShowsTheAnswerAndPassThroughListsTheEchoedData()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Dialog<FrmCustomCommand>(main, "CustomCommandClick", f =>
                {
                    // A single byte is not a full frame, and sending it must only show the
                    // parameter tip.
                    Ui.Text(f, "txtCommand", "7B");
                    Ui.Click(f, "btnSend_Click");
                    Assert.True(Ui.Tip(f, "txt_param_tips"));
                    // A complete capabilities query frame as hex; the answer's hex is decoded to
                    // UTF-8 and must contain the antenna count 4.
                    Ui.Text(f, "txtCommand", Util.ConvertByteArrayToHexString(new MsgBaseGetCapabilities().toBytes()));
                    Ui.Click(f, "btnSend_Click");
                    Assert.Contains("\"AntennaCount\":4", Encoding.UTF8.GetString(Util.ConvertHexStringToByteArray(Ui.Text(f, "txtAnswer"))));
                });
                Ui.Dialog<FrmCmdTransport>(main, "CmdTransportClick", f =>
                {
                    // Sending with empty index and data must be refused with the tip.
                    Ui.Click(f, "btnSend_Click");
                    Assert.True(Ui.Tip(f, "txt_param_tips"));
                    Ui.Text(f, "txtIndex", "2");
                    Ui.Text(f, "txtData", "A1B2");
                    Ui.Click(f, "btnSend_Click");
                    // The echoed data is listed as "index: data", here "2: A1B2".
                    Assert.True(Ui.Pump(() => Ui.Text(f, "txtAnswer").Contains("2: A1B2"), 3000));
                });
                main.CloseConn();
            }
        }

        [Fact]
        public void UpgradeSendsTheFileInPacketsOfTheSetSizeThenAsksToReset()
        {
            // AppConfigControl.Instance is process-wide, so the old packet size is kept and put
            // back in finally.
            string file = Path.GetTempFileName(), size = AppConfigControl.Instance.UpBuffSize;
            // 1000 bytes split into packets of 100 gives 1000 / 100 = 10 packets, which the
            // progress bar check below expects.
            File.WriteAllBytes(file, new byte[1000]);
            AppConfigControl.Instance.UpBuffSize = "100";
            try
            {
                using (MainFormV4 main = Ui.Connected(sim))
                {
                    Ui.Click(main, "UpgradeWindowClick");
                    FrmUpgrade upgrade = Application.OpenForms.OfType<FrmUpgrade>().Single();
                    bool asked = false;
                    // The predicate skips both the main and upgrade windows, so only the reset
                    // question is answered, and asked records that it appeared.
                    using (Ui.OnModal<Form>(f => { asked = true; f.DialogResult = DialogResult.OK; }, f => !(f is MainFormV4 || f is FrmUpgrade)))
                    {
                        Ui.Text(upgrade, "txtFilePath", file);
                        Ui.Click(upgrade, "btnUpgrade_Click");
                        // The file transfer runs in the background, so the test pumps messages for
                        // up to 15 s until the reset question shows up.
                        Assert.True(Ui.Pump(() => asked, 15000));
                    }
                    ProgressBar bar = Ui.Field<ProgressBar>(upgrade, "progressBar");
                    // Both Maximum and Value must be 10: one step for each of the 10 packets.
                    Assert.Equal(new[] { 10, 10 }, new[] { bar.Maximum, bar.Value });
                    upgrade.Close();
                    main.CloseConn();
                }
            }
            finally
            {
                AppConfigControl.Instance.UpBuffSize = size;
                File.Delete(file);
            }
        }

        [Fact]
        public void InfoShowsTheReadersCapabilities()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Dialog<FrmInfo>(main, "InfoClick", f =>
                {
                    // The info text fills in asynchronously, so the first check waits up to 2 s;
                    // the second reads the 0 - 33 dBm range from the same text.
                    Assert.True(Ui.Pump(() => Ui.Text(f, "txtInfo").Contains("天线数: 4"), 2000));
                    Assert.Contains("功率: 0 - 33 dBm", Ui.Text(f, "txtInfo"));
                });
                main.CloseConn();
            }
        }

        [Fact]
        public void TypicalAppPresetIsTheBasebandReadBackAndWaitsForTheReadToStop()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Click(main, "SendInventory");
                // While an inventory runs, opening the preset window is refused with a tip instead
                // of a dialog.
                Assert.Equal(RCL.Val("读取中，请先停止"), Ui.Act(main, "OpenTypicalApp"));
                Ui.Click(main, "StopInventory");
                Ui.Dialog<FrmTypicalApp>(main, "OpenTypicalApp", f =>
                {
                    // Scene index 2 is applied; the reader must then answer a baseband read with
                    // session 2 and Q 8.
                    Ui.Index(f, "cboScene", 2);
                    Ui.Click(f, "btnApply_Click");
                });
                MsgBaseGetBaseband get = new MsgBaseGetBaseband();
                main.clientConn.SendSynMsg(get);
                Assert.Equal(new byte[] { 2, 8 }, new[] { get.Session, get.QValue });
                main.CloseConn();
            }
        }

        [Theory]
        [InlineData(2888)]
        [InlineData(2898)]
        public void UpgradeOfEitherKindRefusesEmptyPathAndFilesOf100MB(int kind)
        {
            // GetTempFileName creates an empty file, so FileMode.Open below succeeds.
            string big = Path.GetTempFileName();
            try
            {
                using (FileStream stream = new FileStream(big, FileMode.Open))
                {
                    // 104857600 = 100 × 1024 × 1024 bytes; SetLength grows the file without
                    // writing any data.
                    stream.SetLength(104857600);
                }
                // The kind as the main window passes it (linkLiteOS_Click, UpgradeWindowClick).
                using (FrmUpgrade form = new FrmUpgrade(null, ResourceStrings.Lookup.Get(kind)))
                {
                    // First click with no path must give tip L97638; the second, with the 100 MB
                    // file, must give L97426. The form has a null client, so these checks must
                    // happen before anything is sent.
                    Ui.Click(form, "btnUpgrade_Click");
                    Assert.True(Ui.Tip(form, "L97638", 5000));
                    Ui.Text(form, "txtFilePath", big);
                    Ui.Click(form, "btnUpgrade_Click");
                    Assert.True(Ui.Tip(form, "L97426", 5000));
                }
            }
            finally
            {
                File.Delete(big);
            }
        }
    }
}

/*
 * Drives the main window and its tag dialogs against the shared reader fixture. A test adds a row
 * to the main grid to pick a tag, opens a dialog through one of the main window's handlers, fills
 * its fields and presses its buttons. The outcome is then checked against the messages asserted
 * inside the dialog or against a fresh inventory. Inventory sends an EPC inventory on the
 * connected client and collects each tag's user data, so writes, kills, locks and erases are
 * confirmed by what the reader reports and not by the dialogs alone. Protocol switches bring in
 * the GB, GJB and 6B variants of the same dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Tag operations on the tag selected in the main window's grid.
    /// </summary>
    public class TagOperationTests : IClassFixture<ReaderSimFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and shares it with every test in it.
        /// </summary>
        private readonly ReaderSimFixture sim;

        public TagOperationTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        /// <summary>
        /// Appends a row to the main window's grid and fills its EPC, TID and Userdata cells, so
        /// the grid must have columns with those names. An empty string leaves that field blank,
        /// and the dialogs take the returned row as the tag to act on.
        /// </summary>
        private static DataGridViewRow GridRow(MainFormV4 main, string epc, string tid, string user)
        {
            DataGridView grid = Ui.Field<DataGridView>(main, "dataGrid");
            grid.Rows.Add();
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            row.Cells["EPC"].Value = epc;
            row.Cells["TID"].Value = tid;
            row.Cells["Userdata"].Value = user;
            return row;
        }

        [Fact]
        public void OptionDialogFillsItsFiltersFromTheSelectedGridRow()
        {
            using (MainFormV4 main = new MainFormV4())
            using (FrmEpcOption form = new FrmEpcOption(null, GridRow(main, "E2001111", "E2802222", "3333"), 1))
            {
                // The boxes are expected to be filled by the form's Shown handler, so it runs
                // before any box is read.
                Ui.Click(form, "FrmEpcOption_Shown");
                Assert.Equal("E2001111", Ui.Field<TextBox>(form, "txtSelectData").Text);
                Assert.Equal("E2802222", Ui.Field<TextBox>(form, "txtFilterTID").Text);
                Assert.Equal("3333", Ui.Field<TextBox>(form, "txtFilterUserData").Text);
            }
        }

        [Fact]
        public void WriteEpcRefusesEmptyPasswordAndFilterOf32Bytes()
        {
            using (MainFormV4 main = new MainFormV4())
            using (FrmEpcWriteEpc noPassword = new FrmEpcWriteEpc(null, GridRow(main, "E2001111", "", ""), 1))
            using (FrmEpcWriteEpc longFilter = new FrmEpcWriteEpc(null, GridRow(main, new string('A', 64), "", ""), 1))
            {
                // Only this dialog's password is cleared, so it fails on the missing parameter.
                // The other dialog keeps whatever password it set for itself and fails only on its
                // filter of 64 hex digits, which is 32 bytes.
                Ui.Text(noPassword, "txtPwd", "");
                foreach (FrmEpcWriteEpc form in new[] { noPassword, longFilter })
                {
                    Ui.Click(form, "btnWrite_Click");
                }
                Assert.True(Ui.Tip(noPassword, "txt_param_tips"));
                Assert.True(Ui.Tip(longFilter, "过滤数据超过32位"));
            }
        }

        // EPC -> user data of every tag one EPC inventory round reports.
        private static Dictionary<string, string> Inventory(GClient client)
        {
            Dictionary<string, string> tags = new Dictionary<string, string>();
            // The end event sets this. The wait below gives up after five seconds and returns
            // whatever tags have arrived, without failing.
            ManualResetEventSlim over = new ManualResetEventSlim();
            // A tag reported more than once keeps the user data from its last report, and every
            // write to the dictionary is made under a lock on the dictionary itself.
            delegateEncapedTagEpcLog log = m => { lock (tags) { tags[m.logBaseEpcInfo.Epc] = m.logBaseEpcInfo.Userdata; } };
            delegateEncapedTagEpcOver end = m => over.Set();
            client.OnEncapedTagEpcLog += log;
            client.OnEncapedTagEpcOver += end;
            // 0x0F sets the four lowest antenna bits. The user data read with Start 0 and Len 2 is
            // what the StartsWith checks in the tests compare against.
            client.SendSynMsg(new MsgBaseInventoryEpc { AntennaEnable = 0x0F, ReadUserdata = new ParamEpcReadUserdata { Start = 0, Len = 2 } });
            over.Wait(5000);
            // The handlers are detached so that a later inventory in the same test does not also
            // feed this dictionary or this event.
            client.OnEncapedTagEpcLog -= log;
            client.OnEncapedTagEpcOver -= end;
            return tags;
        }

        private static void Select(MainFormV4 main, string epc)
        {
            // Each call adds a new row, and earlier rows stay in the grid. Making the new row's
            // EPC cell current is how the tag to act on is chosen.
            DataGridViewRow row = GridRow(main, epc, "", "");
            row.DataGridView.CurrentCell = row.Cells["EPC"];
        }

        [Fact]
        public void WritesKillAndLockOnSelectedTagsShowInTheNextInventory()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                // The first tag is renamed to E2001234, and then that new EPC is selected for the
                // BEEF user write. The user write can only reach the tag if the rename took
                // effect.
                Select(main, "E28011700000020A1B2C0001");
                GClient client = main.clientConn;
                Ui.Dialog<FrmEpcWriteEpc>(main, "OnWriteEpcClick", epc =>
                {
                    Ui.Text(epc, "txtNewEpc", "E2001234");
                    Ui.Click(epc, "btnWrite_Click");
                    Assert.True(Ui.Tip(epc, FrmBaseDialog.OPTION_SUCCESS));
                });
                Select(main, "E2001234");
                Ui.Dialog<FrmEpcWriteUserdata>(main, "btnWriteUserdata_Click", user =>
                {
                    Ui.Text(user, "txtData", "BEEF");
                    Ui.Click(user, "btnWrite_Click");
                });
                Select(main, "E28011700000020A1B2C0002");
                Ui.Dialog<FrmEpcOption>(main, "OnOptionClick", option =>
                {
                    Ui.Index(option, "cboSelectBank", 2);
                    // The bank and the kill password are set before the offset check, so only the
                    // blank offset can stop the kill.
                    Ui.Text(option, "txtKillPass", "12345678");
                    // A filter offset that is not a number sends no kill at all.
                    string offset = Ui.Text(option, "txtSelectOffset");
                    Ui.Text(option, "txtSelectOffset", "");
                    Assert.Equal("", Ui.Sent(() => Ui.Click(option, "btnKill_Click")));
                    // The saved offset is restored instead of a fixed value, which keeps whatever
                    // the dialog had filled in from the selected row.
                    Ui.Text(option, "txtSelectOffset", offset);
                    Ui.Click(option, "btnKill_Click");
                });
                // One inventory checks all three steps: the renamed tag carries BEEF, its old EPC
                // no longer appears, and the killed tag no longer answers.
                Dictionary<string, string> tags = Inventory(client);
                Assert.StartsWith("BEEF", tags["E2001234"]);
                Assert.DoesNotContain("E28011700000020A1B2C0001", tags.Keys);
                Assert.DoesNotContain("E28011700000020A1B2C0002", tags.Keys);

                // Lock the user memory of the tag whose access password is 11223344 (antenna 2).
                Ui.Antenna(main, 2).Checked = true;
                Select(main, "300833B2DDD9014000000003");
                Ui.Dialog<FrmEpcOption>(main, "OnOptionClick", option =>
                {
                    Ui.Index(option, "cboSelectBank", 2);
                    Ui.Text(option, "txtEpcOptionPwd", "11223344");
                    Ui.Index(option, "cboLockArea", 4);
                    Ui.Index(option, "cboLockMode", 1);
                    Ui.Click(option, "btnLock_Click");
                    Ui.Index(option, "cboEpcOptionArea", 3);
                    Ui.Text(option, "txtEpcOptionStart", "0");
                    Ui.Text(option, "txtEpcOptionData", "0102");
                    // Clearing the password makes the first write fail on the lock. That shows the
                    // lock took hold before the same write is repeated with the password.
                    Ui.Text(option, "txtEpcOptionPwd", "");
                    Ui.Click(option, "btnWriteEpc_Click");
                    Assert.True(Ui.Tip(option, "Memory locked: the access password is needed"));
                    Ui.Text(option, "txtEpcOptionPwd", "11223344");
                    Ui.Click(option, "btnWriteEpc_Click");
                });
                // This tag's user data starts with 0102 only if the write made with the password
                // went through.
                Assert.StartsWith("0102", Inventory(client)["300833B2DDD9014000000003"]);
                main.CloseConn();
            }
        }

        [Fact]
        public void OptionDialogErasesSetsMonzaQtAndChangesNxpEas()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Select(main, "E20000172211014418900004");
                Ui.Antenna(main, 3).Checked = true;
                Ui.Dialog<FrmEpcOption>(main, "OnOptionClick", option =>
                {
                    Ui.Index(option, "cboSelectBank", 2);
                    // The erase of two units from offset 0 of area index 3 is confirmed at the
                    // end, where this tag's user data is expected to start with eight zeros.
                    Ui.Index(option, "cboEraseArea", 3);
                    Ui.Text(option, "txtEraseStart", "0");
                    Ui.Text(option, "txtEraseLength", "2");
                    Ui.Click(option, "btnErase_Click");
                    Ui.Index(option, "cboConsumer", 1);
                    Ui.Index(option, "cboPrivacy", 1);
                    Ui.Click(option, "btnQTSet_Click");
                    // Both combos are set to 0 before the get, so the expected 1, 1 can only come
                    // from the values the reader returns.
                    Ui.Index(option, "cboConsumer", 0);
                    Ui.Index(option, "cboPrivacy", 0);
                    Ui.Click(option, "btnQTGet_Click");
                    Assert.Equal(new[] { 1, 1 }, new[] { Ui.Index(option, "cboConsumer"), Ui.Index(option, "cboPrivacy") });
                    // EAS on with a wrong access password shows the reader's refusal, with the right one success.
                    Ui.Text(option, "txtEpcOptionPwd", "99999999");
                    Assert.Equal("Wrong access password", Ui.Act(option, "btnNXP002_0_Click"));
                    Ui.Text(option, "txtEpcOptionPwd", "00000000");
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(option, "btnNXP002_0_Click"));
                });
                Assert.StartsWith("00000000", Inventory(main.clientConn)["E20000172211014418900004"]);
                main.CloseConn();
            }
        }

        [Fact]
        public void SuperRwWritesAWordThatReadsBackAndEmptyFieldsShowTheTip()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Dialog<FrmSuperRw>(main, "OnSuperRwClick", rw =>
                {
                    // Start, password and data are all still empty here, so the write is expected
                    // to stop at the parameter tip.
                    Assert.Equal("txt_param_tips", Ui.Act(rw, "btnTagWrite_Click"));
                    Ui.Text(rw, "txtStart", "1");
                    Ui.Text(rw, "txtPassword", "0000");
                    Ui.Text(rw, "txtData", "C0DE");
                    Ui.Click(rw, "btnTagWrite_Click");
                    // The data box is emptied before the read, so C0DE can only come from the read
                    // and not from the text typed for the write.
                    Ui.Text(rw, "txtData", "");
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(rw, "btnRead_Click"));
                    Assert.Equal("C0DE", Ui.Text(rw, "txtData"));
                });
                main.CloseConn();
            }
        }

        [Theory]
        [InlineData("GB", "6A0000000000000000000101", typeof(FrmGbWriteEpc), typeof(FrmGbWriteUserdata), typeof(FrmGbOpion))]
        [InlineData("GJB", "7B0000000000000000000201", typeof(FrmGJbWriteEpc), typeof(FrmGJbWriteUserdata), typeof(FrmGJbOpion))]
        public void GbAndGjbDialogsWriteTheCodeShownByTheNextInventoryAndAPermanentLockRefusesAWrite(string protocol, string epc, Type writeEpc, Type writeUser, Type option)
        {
            // Keeps the first 20 hex digits and replaces the last four, so 6A…0101 becomes 6A…ABCD
            // and stays 24 digits long.
            string newEpc = epc.Substring(0, 20) + "ABCD";
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Protocol(main, protocol);
                Select(main, epc);
                Ui.Dialog<FrmEpcWriteEpc>(main, "OnWriteEpcClick", f =>
                {
                    // The lambda receives an FrmEpcWriteEpc, so this check passes only when the GB
                    // or GJB class the main window opened derives from it.
                    Assert.Equal(writeEpc, f.GetType());
                    Ui.Text(f, "txtNewEpc", newEpc);
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "btnWrite_Click"));
                });
                Select(main, newEpc);
                Ui.Dialog<FrmEpcWriteUserdata>(main, "btnWriteUserdata_Click", f =>
                {
                    Assert.Equal(writeUser, f.GetType());
                    Ui.Text(f, "txtData", "BEEF");
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "btnWrite_Click"));
                });
                Ui.Dialog<FrmGbOpion>(main, "OnOptionClick", f =>
                {
                    // For the GJB case this passes only if FrmGJbOpion derives from FrmGbOpion,
                    // the type the lambda takes.
                    Assert.Equal(option, f.GetType());
                    Ui.Index(f, "cboLockArea", 4);
                    // Mode index 3 is expected to be the permanent lock, because the later write
                    // into area index 3 ends on the permanent-lock message.
                    Ui.Index(f, "cboMode", 3);
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "btnLock_Click"));
                    Ui.Index(f, "cboArea", 3);
                    Ui.Text(f, "txtData", "0000");
                    Assert.Equal("Memory locked: permanently", Ui.Act(f, "btnWrite_Click"));
                });
                // The rows added by Select include one that holds the old EPC. This reset has to
                // remove them, or the check below that the old EPC is absent would find it.
                Ui.Click(main, "ResetInventoryData");
                Ui.Click(main, "SendInventory");
                DataGridView grid = Ui.Field<DataGridView>(main, "dataGrid");
                // Reads the EPC column as strings. Convert.ToString turns a null cell into an
                // empty string.
                Func<string[]> epcs = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["EPC"].Value)).ToArray();
                // The new EPC is waited for up to 3000 ms, and the old one is checked only after
                // the inventory has been stopped.
                Assert.True(Ui.Pump(() => epcs().Contains(newEpc), 3000));
                Ui.Click(main, "StopInventory");
                Assert.DoesNotContain(epc, epcs());
                main.CloseConn();
            }
        }

        [Fact]
        public void SixBOptionWritesUserBytesAndALockedByteRefusesTheNextWrite()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                Ui.Protocol(main, "6B");
                // In 6B the tag is picked by TID, so the row holds only a TID and its TID cell is
                // made current.
                DataGridViewRow row = GridRow(main, "", "E00401000000A001", "");
                row.DataGridView.CurrentCell = row.Cells["TID"];
                Ui.Dialog<Frm6bOption>(main, "OnOptionClick", f =>
                {
                    // AABB is written from start 8. Locking index 9, which falls inside those two
                    // bytes, makes the later CCDD write to the same start fail.
                    Ui.Text(f, "txtStart", "8");
                    Ui.Text(f, "txtData", "AABB");
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "btnWrite_Click"));
                    Ui.Text(f, "txtLockIndex", "9");
                    Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "btnLock_Click"));
                    Ui.Text(f, "txtData", "CCDD");
                    Assert.Equal("Byte locked", Ui.Act(f, "btnWrite_Click"));
                });
                string user = null;
                ManualResetEventSlim over = new ManualResetEventSlim();
                // Keeps the user data of the tag with this TID and leaves the captured value
                // unchanged when any other tag is reported.
                main.clientConn.OnEncapedTag6bLog += m => user = m.logBase6bInfo.Tid == "E00401000000A001" ? m.logBase6bInfo.Userdata : user;
                main.clientConn.OnEncapedTag6bOver += m => over.Set();
                main.clientConn.SendSynMsg(new MsgBaseInventory6b { AntennaEnable = 0x0F, Area = 1 });
                Assert.True(over.Wait(3000));
                // A value starting with AABB shows that the refused CCDD write left the first
                // write in place.
                Assert.StartsWith("AABB0304", user);
                main.CloseConn();
            }
        }

        [Fact]
        public void WritesNeedASelectedRowAnd6bHasNoWriteDialogs()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                // With no row selected, both write actions are expected to answer with the text
                // RCL.Val gives for this message.
                string none = RCL.Val("请先选择需要操作的标签！");
                Assert.Equal(none, Ui.Act(main, "OnWriteEpcClick"));
                Assert.Equal(none, Ui.Act(main, "btnWriteUserdata_Click"));
                // The row is selected before the switch to 6B, so the no-support answer comes from
                // the protocol and not from a missing selection.
                Select(main, "E2001111");
                Ui.Protocol(main, "6B");
                Assert.Equal(MainFormV4.NO_SUPPORT, Ui.Act(main, "OnWriteEpcClick"));
                Assert.Equal(MainFormV4.NO_SUPPORT, Ui.Act(main, "btnWriteUserdata_Click"));
                main.CloseConn();
            }
        }
    }
}

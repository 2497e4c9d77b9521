using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 10: tag operations on the tag selected in the main window's grid.
    /// </summary>
    public class TagOperationTests : IClassFixture<ReaderSimFixture>
    {
        private readonly ReaderSimFixture sim;

        public TagOperationTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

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
            ManualResetEventSlim over = new ManualResetEventSlim();
            delegateEncapedTagEpcLog log = m => { lock (tags) { tags[m.logBaseEpcInfo.Epc] = m.logBaseEpcInfo.Userdata; } };
            delegateEncapedTagEpcOver end = m => over.Set();
            client.OnEncapedTagEpcLog += log;
            client.OnEncapedTagEpcOver += end;
            client.SendSynMsg(new MsgBaseInventoryEpc { AntennaEnable = 0x0F, ReadUserdata = new ParamEpcReadUserdata { Start = 0, Len = 2 } });
            over.Wait(5000);
            client.OnEncapedTagEpcLog -= log;
            client.OnEncapedTagEpcOver -= end;
            return tags;
        }

        [Fact]
        public void WritesKillAndLockOnSelectedTagsShowInTheNextInventory()
        {
            GClient client = sim.Open();
            using (MainFormV4 main = new MainFormV4())
            {
                using (FrmEpcWriteEpc epc = new FrmEpcWriteEpc(client, GridRow(main, "E28011700000020A1B2C0001", "", ""), 0x0F))
                {
                    Ui.Text(epc, "txtNewEpc", "E2001234");
                    Ui.Click(epc, "btnWrite_Click");
                    Assert.True(Ui.Tip(epc, FrmBaseDialog.OPTION_SUCCESS));
                }
                using (FrmEpcWriteUserdata user = new FrmEpcWriteUserdata(client, GridRow(main, "E2001234", "", ""), 0x0F))
                {
                    Ui.Text(user, "txtData", "BEEF");
                    Ui.Click(user, "btnWrite_Click");
                }
                using (FrmEpcOption option = new FrmEpcOption(client, GridRow(main, "E28011700000020A1B2C0002", "", ""), 0x0F))
                {
                    Ui.Click(option, "FrmEpcOption_Shown");
                    Ui.Index(option, "cboSelectBank", 2);
                    Ui.Text(option, "txtKillPass", "12345678");
                    Ui.Click(option, "btnKill_Click");
                }
                Dictionary<string, string> tags = Inventory(client);
                Assert.StartsWith("BEEF", tags["E2001234"]);
                Assert.DoesNotContain("E28011700000020A1B2C0001", tags.Keys);
                Assert.DoesNotContain("E28011700000020A1B2C0002", tags.Keys);

                // Lock the user memory of the tag whose access password is 11223344.
                using (FrmEpcOption option = new FrmEpcOption(client, GridRow(main, "300833B2DDD9014000000003", "", ""), 0x0F))
                {
                    Ui.Click(option, "FrmEpcOption_Shown");
                    Ui.Index(option, "cboSelectBank", 2);
                    Ui.Text(option, "txtEpcOptionPwd", "11223344");
                    Ui.Index(option, "cboLockArea", 4);
                    Ui.Index(option, "cboLockMode", 1);
                    Ui.Click(option, "btnLock_Click");
                    Ui.Index(option, "cboEpcOptionArea", 3);
                    Ui.Text(option, "txtEpcOptionStart", "0");
                    Ui.Text(option, "txtEpcOptionData", "0102");
                    Ui.Text(option, "txtEpcOptionPwd", "");
                    Ui.Click(option, "btnWriteEpc_Click");
                    Assert.True(Ui.Tip(option, "Memory locked: the access password is needed"));
                    Ui.Text(option, "txtEpcOptionPwd", "11223344");
                    Ui.Click(option, "btnWriteEpc_Click");
                }
                Assert.StartsWith("0102", Inventory(client)["300833B2DDD9014000000003"]);
            }
            client.Close();
        }
    }
}

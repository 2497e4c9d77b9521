using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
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

        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        private static DataGridViewRow GridRow(MainFormV4 main, string epc, string tid, string user)
        {
            DataGridView grid = Get<DataGridView>(main, "dataGrid");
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
                typeof(FrmEpcOption).GetMethod("FrmEpcOption_Shown", All).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("E2001111", Get<TextBox>(form, "txtSelectData").Text);
                Assert.Equal("E2802222", Get<TextBox>(form, "txtFilterTID").Text);
                Assert.Equal("3333", Get<TextBox>(form, "txtFilterUserData").Text);
            }
        }

        [Fact]
        public void WriteEpcRefusesEmptyPasswordAndFilterOf32Bytes()
        {
            using (MainFormV4 main = new MainFormV4())
            using (FrmEpcWriteEpc noPassword = new FrmEpcWriteEpc(null, GridRow(main, "E2001111", "", ""), 1))
            using (FrmEpcWriteEpc longFilter = new FrmEpcWriteEpc(null, GridRow(main, new string('A', 64), "", ""), 1))
            {
                Get<TextBox>(noPassword, "txtPwd").Text = "";
                foreach (FrmEpcWriteEpc form in new[] { noPassword, longFilter })
                {
                    typeof(FrmEpcWriteEpc).GetMethod("btnWrite_Click", All).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.Contains(noPassword.Controls.Cast<Control>(), c => c.Text == "txt_param_tips");
                Assert.Contains(longFilter.Controls.Cast<Control>(), c => c.Text == "过滤数据超过32位");
            }
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, All).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static bool Tip(Form form, string text)
        {
            return form.Controls.Cast<Control>().Any(c => c.Text == text);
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
                    Get<TextBox>(epc, "txtNewEpc").Text = "E2001234";
                    Click(epc, "btnWrite_Click");
                    Assert.True(Tip(epc, FrmBaseDialog.OPTION_SUCCESS));
                }
                using (FrmEpcWriteUserdata user = new FrmEpcWriteUserdata(client, GridRow(main, "E2001234", "", ""), 0x0F))
                {
                    Get<TextBox>(user, "txtData").Text = "BEEF";
                    Click(user, "btnWrite_Click");
                }
                using (FrmEpcOption option = new FrmEpcOption(client, GridRow(main, "E28011700000020A1B2C0002", "", ""), 0x0F))
                {
                    Click(option, "FrmEpcOption_Shown");
                    Get<ComboBox>(option, "cboSelectBank").SelectedIndex = 2;
                    Get<TextBox>(option, "txtKillPass").Text = "12345678";
                    Click(option, "btnKill_Click");
                }
                Dictionary<string, string> tags = Inventory(client);
                Assert.StartsWith("BEEF", tags["E2001234"]);
                Assert.DoesNotContain("E28011700000020A1B2C0001", tags.Keys);
                Assert.DoesNotContain("E28011700000020A1B2C0002", tags.Keys);

                // Lock the user memory of the tag whose access password is 11223344.
                using (FrmEpcOption option = new FrmEpcOption(client, GridRow(main, "300833B2DDD9014000000003", "", ""), 0x0F))
                {
                    Click(option, "FrmEpcOption_Shown");
                    Get<ComboBox>(option, "cboSelectBank").SelectedIndex = 2;
                    Get<TextBox>(option, "txtEpcOptionPwd").Text = "11223344";
                    Get<ComboBox>(option, "cboLockArea").SelectedIndex = 4;
                    Get<ComboBox>(option, "cboLockMode").SelectedIndex = 1;
                    Click(option, "btnLock_Click");
                    Get<ComboBox>(option, "cboEpcOptionArea").SelectedIndex = 3;
                    Get<TextBox>(option, "txtEpcOptionStart").Text = "0";
                    Get<TextBox>(option, "txtEpcOptionData").Text = "0102";
                    Get<TextBox>(option, "txtEpcOptionPwd").Text = "";
                    Click(option, "btnWriteEpc_Click");
                    Assert.True(Tip(option, "Memory locked: the access password is needed"));
                    Get<TextBox>(option, "txtEpcOptionPwd").Text = "11223344";
                    Click(option, "btnWriteEpc_Click");
                }
                Assert.StartsWith("0102", Inventory(client)["300833B2DDD9014000000003"]);
            }
            client.Close();
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 10: tag operations on the tag selected in the main window's grid.
    /// </summary>
    public class TagOperationTests
    {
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
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 16: HTTP report listener and app-upgrade push, inventory filter behind the licence.
    /// </summary>
    public class ListenerTests
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, All).Invoke(target, args);
        }

        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        [Fact]
        public void ListenerAnswersRoutesLogsPostedReportAndServesThePushedFile()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            string apk = Path.Combine(Path.GetTempPath(), "UpgradeTest" + Guid.NewGuid().ToString("N") + ".apk");
            File.WriteAllText(apk, "apk-data");
            using (FrmHttpReportListener form = new FrmHttpReportListener(null))
            using (WebClient web = new WebClient())
            {
                form.Show();
                Get<TextBox>(form, "txtServer").Text = url;
                Call(form, "btnStart_Click", null, EventArgs.Empty);
                try
                {
                    Assert.Equal("hello,I'm reader!", web.DownloadString(url));
                    Assert.Equal("{\"resultCode\":0,\"resultMsg\":\"success\"}", web.UploadString(url + "reader!report", "{\"epc\":\"E2001234\"}"));
                    for (int i = 0; i < 20 && !Get<TextBox>(form, "tbxUpLog").Text.Contains("E2001234"); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Contains("{\"epc\":\"E2001234\"}", Get<TextBox>(form, "tbxUpLog").Text);
                    // Without a reader link the push stops at its tip, after the copy it serves.
                    Get<TextBox>(form, "tbxFile").Text = apk;
                    Call(form, "btnUpgradeApp_Click", null, EventArgs.Empty);
                    Assert.Contains(form.Controls.Cast<Control>(), c => c.Text == "err_no_comm");
                    Assert.Equal("apk-data", web.DownloadString(url + "files/" + Path.GetFileName(apk)));
                }
                finally
                {
                    Call(form, "btnStart_Click", null, EventArgs.Empty);
                    File.Delete(apk);
                    File.Delete(AppConfigControl.Instance.RootPath + "files/" + Path.GetFileName(apk));
                }
            }
        }

        [Fact]
        public void FileRequestsResolveOnlyInsideTheFilesFolder()
        {
            MethodInfo resolve = typeof(FrmHttpReportListener).GetMethod("ResolveFilePath", All);
            string root = AppConfigControl.Instance.RootPath;
            Assert.Equal(Path.GetFullPath(root + "files/a.apk"), resolve.Invoke(null, new object[] { root, "files/a.apk" }));
            Assert.Null(resolve.Invoke(null, new object[] { root, "files/../config.xml" }));
            Assert.Null(resolve.Invoke(null, new object[] { root, "files2/a.apk" }));
        }

        [Fact]
        public void FilterStaysBehindLicenceAndBuildsFromGridEpcs()
        {
            using (MainFormV4 main = new MainFormV4())
            {
                Call(main, "OpenInventoryFilter", null, EventArgs.Empty);
                Assert.Contains(main.Controls.Cast<Control>(), c => c.Text == "INV_LANG_014");
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FrmInventoryFilter);

                DataGridView grid = Get<DataGridView>(main, "dataGrid");
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(grid);
                grid.Rows.Add(row);
                row.Cells[GlobalParam.PC].Value = "E20000001111";
                main.dicTagViewRow["k"] = row;
                using (FrmInventoryFilter filter = new FrmInventoryFilter(main))
                {
                    Call(filter, "btnAddTip_Click", null, EventArgs.Empty);
                    DataGridViewRow added = Get<DataGridView>(filter, "dgvwFilter").Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal(new object[] { "EPC", (ushort)32, (byte)48, "E20000001111" }, added.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                }
            }
        }
    }
}

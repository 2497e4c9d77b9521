/*
 * Menu and toolbar handlers for the main form, most of which start with CheckConnected and stop
 * when it fails. The tag handlers read the protocol mode from protocolGroup.Tag and the antenna
 * from antennaPanel.Tag, then open the dialog for that protocol with the shared clientConn. The
 * reset, restore-default and cache handlers build a message object, send it through clientConn and
 * report the outcome with ShowTip. The export handlers write the visible columns of tagGrid either
 * to a comma-separated text file or to an Excel workbook driven through Office interop.
 */
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Utils;
using DrataVel.Reader.Language;
using Microsoft.Office.Interop.Excel;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        #region 系统参数设置

        /// <summary>
        /// 写EPC
        /// </summary>
        private void WriteEpcClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // The mode is stored as text on the Tag and parsed here, so a Tag that is not an
            // integer makes int.Parse throw before any dialog opens. Values 0, 2 and 3 open the
            // EPC, GB and GJB forms, 1 only shows NO_SUPPORT, and any other value does nothing.
            int tagMode = int.Parse(this.protocolGroup.Tag.ToString());

            // A write needs a target row, so the handler stops when nothing is selected;
            // GetSelectedRow2 has already shown the warning.
            var row = GetSelectedRow2();
            if (row == null)
            {
                return;
            }

            // The antenna number is parsed the same way and passed to the form as its default
            // antenna.
            UInt32 defRfidAntenna = uint.Parse(this.antennaPanel.Tag.ToString());

            if (tagMode == 0)
            {
                //EPC标签
                FrmEpcWriteEpc frm = new FrmEpcWriteEpc(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (1 == tagMode)
            {
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (2 == tagMode)
            {
                //GB标签
                FrmGbWriteEpc frm = new FrmGbWriteEpc(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (3 == tagMode)
            {
                //GJB标签
                FrmGJbWriteEpc frm = new FrmGJbWriteEpc(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }

        }
        /// <summary>
        /// 写Userdata数据
        /// </summary>
        private void WriteUserdataClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // Same protocol dispatch as WriteEpcClick, with mode 1 again unsupported for user-data
            // writes.
            int tagMode = int.Parse(this.protocolGroup.Tag.ToString());

            var row = GetSelectedRow2();
            if (row == null)
            {
                return;
            }

            UInt32 defRfidAntenna = uint.Parse(this.antennaPanel.Tag.ToString());

            if (tagMode == 0)
            {
                //EPC标签
                FrmEpcWriteUserdata frm = new FrmEpcWriteUserdata(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (1 == tagMode)
            {
                ShowTip(NO_SUPPORT, 2000);
            }
            else if (2 == tagMode)
            {
                //GB标签
                FrmGbWriteUserdata frm = new FrmGbWriteUserdata(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (3 == tagMode)
            {
                //GJB标签
                FrmGJbWriteUserdata frm = new FrmGJbWriteUserdata(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }

        }
        /// <summary>
        /// 标签操作
        /// </summary>
        private void OptionClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // Unlike the write handlers, mode 1 here opens the 6B option form instead of showing
            // NO_SUPPORT.
            int tagMode = int.Parse(this.protocolGroup.Tag.ToString());

            // The result is not checked, so the option forms receive the row as GetSelectedRow2
            // returned it.
            var row = GetSelectedRow2();

            UInt32 defRfidAntenna = uint.Parse(this.antennaPanel.Tag.ToString());

            if (tagMode == 0)
            {
                //EPC标签
                FrmEpcOption frm = new FrmEpcOption(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (1 == tagMode)
            {
                Frm6bOption frm = new Frm6bOption(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (2 == tagMode)
            {
                //GB标签
                FrmGbOpion frm = new FrmGbOpion(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }
            else if (3 == tagMode)
            {
                //GJB标签
                FrmGJbOpion frm = new FrmGJbOpion(clientConn, row, defRfidAntenna);
                frm.ShowDialog();
            }

        }
        /// <summary>
        /// 超高频读写标签
        /// </summary>
        private void SuperRwClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // This dialog takes only the connection and antenna, with no selected row and no
            // protocol mode.
            UInt32 defRfidAntenna = uint.Parse(this.antennaPanel.Tag.ToString());

            FrmSuperRw frm = new FrmSuperRw(clientConn, defRfidAntenna);
            frm.ShowDialog();
        }

        //返回选中的行
        private DataGridViewRow GetSelectedRow2()
        {
            // The current row is preferred: when a cell has focus its row is used, and
            // SelectedRows is consulted only when there is no current cell.
            DataGridViewRow row = null;

            if (this.tagGrid.CurrentCell != null)
            {
                row = this.tagGrid.CurrentRow;
            }
            else if (this.tagGrid.SelectedRows.Count > 0)
            {
                row = this.tagGrid.SelectedRows[0];
            }

            // Every caller relies on this warning being shown here, so they return on null without
            // showing their own.
            if (row == null)
            {
                ShowTip(RCL.Val("MainForm.WARNING_TEXT08"), 2000);
            }
            return row;
        }


        #endregion

        #region 高级操作

        //复位
        private void ResetClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // The reset message is sent with SendUnsynMsg, and the tip is shown without reading
            // any return code.
            MsgAppReset resetReq = new MsgAppReset();
            clientConn.SendUnsynMsg(resetReq);
            ShowTip(RCL.Val("MainForm.MENU_ITEM11"), 2000);
        }

        //恢复固件默认
        private void RestoreDefaultClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }
            // Restoring defaults goes ahead only when the user answers OK in the confirmation box.
            if (DialogResult.OK != Confirm(RCL.Val("MainForm.WARNING_TEXT10")))
            {
                return;
            }

            MsgAppRestoreDefault defVerReq = new MsgAppRestoreDefault();
            clientConn.SendUnsynMsg(defVerReq);
            if (defVerReq.RtCode == 0)
            {
                ShowTip(RCL.Val("MainForm.MENU_ITEM11"), 2000);
            }
        }

        //刷新
        private void RefreshClick(object sender, EventArgs e)
        {
            // Refresh reuses the clear-data handler, passing null for both the sender and the
            // event arguments.
            ClearTagData(null, null);
        }

        //自定义指令
        private void CustomCommandClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // The custom-command form receives the main form itself instead of clientConn.
            FrmCustomCommand frm = new FrmCustomCommand(this);
            frm.ShowDialog();
        }
        /// <summary>
        /// 指令透传
        /// </summary>
        private void CmdTransportClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            FrmCmdTransport frm = new FrmCmdTransport(this);
            frm.ShowDialog();
        }

        #endregion

        #region 读标签
        private void ExportTxtClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception thrown during the export, including file errors, ends up in this
                // catch and is shown as a generic warning tip.
                this.ExportTXT("MainForm.String00", this.tagGrid);
            }
            catch
            {
                ShowTip(RCL.Val("MainForm.WARNING_TEXT06"), 2000);
            }
        }

        private void ExportExcelClick(object sender, EventArgs e)
        {
            try
            {
                this.ExportToExcel("MainForm.String01", this.tagGrid);
            }
            catch (Exception)
            {
                ShowTip(RCL.Val("MainForm.WARNING_TEXT06"), 2000);
            }
        }

        #endregion

        #region 关于

        private void tsbUpgrade_Click(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // This upgrade dialog is modal and blocks the main form until it closes.
            FrmUpgrade frm = new FrmUpgrade(clientConn, "MainForm.String02");
            frm.ShowDialog();
        }

        private void UpgradeWindowClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            // Unlike tsbUpgrade_Click, this upgrade window is opened modeless and centred on the
            // screen, so the main form stays usable while it is open.
            FrmUpgrade frmUpgrade = new FrmUpgrade(clientConn, "MainForm.String03");
            frmUpgrade.StartPosition = FormStartPosition.CenterScreen;
            frmUpgrade.Show();
            frmUpgrade.Focus();
        }

        private void InfoClick(object sender, EventArgs e)
        {
            if (!CheckConnected())
            {
                return;
            }

            FrmInfo frm = new FrmInfo(clientConn);
            frm.ShowDialog();
        }

        private void ReservedHandler()
        {
        }

        #endregion

        #region 导出

        public void ExportTXT(string fileName, DataGridView myDGV)
        {
            string saveFileName = "";

            SaveFileDialog saveDialog = new SaveFileDialog();
            // The default extension and filter are given as resource keys, in the same way as the
            // default file name.
            saveDialog.DefaultExt = "MainForm.String04";
            saveDialog.Filter = "MainForm.String06";
            saveDialog.FileName = fileName;
            saveDialog.ShowDialog(this);
            this.Focus();
            saveFileName = saveDialog.FileName;

            // A saved path contains a drive colon, while the preset default name has none, so a
            // missing colon is taken as Cancel. For example, when the dialog is cancelled the file
            // name stays "MainForm.String00" and the method returns.
            if (saveFileName.IndexOf(":") < 0)
            {
                return; //被点了取消
            }

            // FileMode.Create truncates an existing file, so choosing an existing file overwrites
            // its content.
            using (FileStream fs = File.Open(saveFileName, FileMode.Create, FileAccess.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs);
                for (int i = 0; i < myDGV.Rows.Count; i++)
                {
                    StringBuilder buffer = new StringBuilder();
                    for (int j = 0; j < myDGV.ColumnCount; j++)
                    {
                        if (myDGV.Columns[j].Visible)
                        {
                            // A null cell becomes an empty field, because a null from ?. joined
                            // with "," gives just ",".
                            buffer.Append(myDGV.Rows[i].Cells[j].Value?.ToString() + ",");
                        }
                    }
                    // TrimEnd removes every trailing comma, not only the last separator. For
                    // example, the cells "A" and an empty value give "A,," and are written as "A",
                    // so trailing empty fields are dropped.
                    sw.WriteLine(buffer.ToString().TrimEnd(','));
                }
                // Closing the writer flushes its buffer before the using block disposes the
                // stream.
                sw.Close();
            }

            ShowTip(RCL.Val("MainForm.WARNING_TEXT05"), 2000);
        }

        private void ExportToExcel(string fileName, System.Windows.Forms.DataGridView myDGV)
        {
            string saveFileName = "";

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "MainForm.String07";
            saveDialog.Filter = "MainForm.String08";
            saveDialog.FileName = fileName;
            saveDialog.ShowDialog(this);
            this.Focus();
            saveFileName = saveDialog.FileName;

            if (saveFileName.IndexOf(":") < 0)
            {
                return; //被点了取消
            }

            Microsoft.Office.Interop.Excel.Application xlApp =
                new Microsoft.Office.Interop.Excel.Application();
            if (xlApp == null)
            {
                ShowTip(RCL.Val("MainForm.WARNING_TEXT06"), 2000);
                return;
            }

            // The new workbook holds a single worksheet, which is taken next by the 1-based index
            // 1.
            Microsoft.Office.Interop.Excel.Workbook xlBook
                = xlApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

            Microsoft.Office.Interop.Excel.Worksheet ws =
                (Microsoft.Office.Interop.Excel.Worksheet)xlBook.Worksheets[1];

            //写入标题
            for (int i = 0; i < myDGV.ColumnCount; i++)
            {
                if (myDGV.Columns[i].Visible)
                {
                    // Excel columns keep the grid index plus one, so hidden grid columns leave
                    // blank Excel columns. For example, if grid column 1 is hidden, data lands in
                    // Excel columns 1 and 3.
                    ws.Cells[1, i + 1] = myDGV.Columns[i].HeaderText;
                }
            }

            //写入数值
            for (int r = 0; r < myDGV.Rows.Count; r++)
            {
                for (int i = 0; i < myDGV.ColumnCount; i++)
                {
                    if (myDGV.Columns[i].Visible)
                    {
                        string value = "";
                        if (myDGV.Rows[r].Cells[i].Value != null)
                        {
                            value = myDGV.Rows[r].Cells[i].Value.ToString();
                        }
                        // Row 1 holds the headers, so grid row r goes to Excel row r + 2. The
                        // leading apostrophe makes Excel store the value as text, which keeps
                        // leading zeros and long hex strings from being turned into numbers.
                        ws.Cells[r + 2, i + 1] = "'" + value;
                    }
                }
                // Pumping messages once per row keeps the form responsive during a long interop
                // export.
                System.Windows.Forms.Application.DoEvents();
            }
            ws.Columns.EntireColumn.AutoFit();

            if (saveFileName != "")
            {
                try
                {
                    // Marking the workbook as saved stops Excel from asking to save when Quit is
                    // called. SaveCopyAs then writes the file to the chosen path.
                    xlBook.Saved = true;
                    xlBook.SaveCopyAs(saveFileName);
                }
                catch (Exception ex)
                {
                    ShowTip(RCL.Val("MainForm.WARNING_TEXT06") + ":" + ex.Message, 2000);
                    // Excel is also shut down on this error path before returning, so the failed
                    // save does not leave the Excel application open.
                    xlApp.Quit();
                    return;
                }
            }
            xlApp.Quit();

            GC.Collect();

            ShowTip(RCL.Val("MainForm.WARNING_TEXT05"), 2000);
        }

        #endregion

        #region 高级
        private void GetCacheClick(object sender, EventArgs e)
        {
            try
            {
                if (!CheckConnected())
                {
                    return;
                }

                MsgAppGetCache cmd = new MsgAppGetCache();
                // The cache request is sent with SendSynMsg, and its RtCode is read right after
                // the call.
                clientConn.SendSynMsg(cmd);
                // Code 0 opens the tag log and code 1 runs JudgeCacheState; any other code shows
                // the message text returned by the reader.
                if (cmd.RtCode == 0)
                {
                    OpenTagLog();
                    ShowTip(RCL.Val("MainForm.MENU_ITEM30"), 2000);
                }
                else if (cmd.RtCode == 1)
                {
                    JudgeCacheState();
                    ShowTip(RCL.Val("MainForm.MENU_ITEM31"), 2000);
                }
                else
                {
                    ShowTip(cmd.RtMsg, 2000);
                }
            }
            catch { }
        }

        private void ClearCacheClick(object sender, EventArgs e)
        {
            try
            {
                if (!CheckConnected())
                {
                    return;
                }
                MsgAppClearCache cmd = new MsgAppClearCache();
                // Code 0 confirms the cache was cleared; any other code shows the reader's own
                // message.
                clientConn.SendSynMsg(cmd);
                if (cmd.RtCode == 0)
                {
                    ShowTip(RCL.Val("MainForm.MENU_ITEM32"), 2000);
                }
                else
                {
                    ShowTip(cmd.RtMsg, 2000);
                }
            }
            catch { }
        }
        #endregion
        #region 单播组播

        public void tsbUdpMulticast_Click(object sender, EventArgs e)
        {
            // This dialog is opened without a connection check and without clientConn.
            FrmUdpMulticast frm = new FrmUdpMulticast();
            frm.ShowDialog();
        }

        #endregion
    }
}

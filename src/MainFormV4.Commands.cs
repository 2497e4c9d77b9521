/*
 * Event handlers for the main form's tool commands, plus the two table exporters they call. Most
 * device handlers first pass through CheckConnected and then either send one message over
 * clientConn and read its RtCode, or open a dialog that is given the form or the connection.
 * ExportTXT and ExportExcel each ask for a path with a SaveFileDialog and write only the visible
 * columns of the DataGridView, in column order. Results and failures are reported to the user
 * through ShowTip with a two-second display time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Protocol;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using DevComponents.DotNetBar.Charts;
using LANGUAGE = DrataVel.Reader.Language;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using System.IO;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using NPOI.SS.Util;
using DrataVel.Reader.Demo;
using DrataVel.Reader.Api.Protocol.Gx.proType_300;


namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : MetroAppForm
    {
        #region === Event Handler ===
        #region === SYSTEMCONFIG_ListView_Event ===

        /// <summary>
        /// The &amp;&amp; short-circuits, so the confirmation dialog only appears when a connection
        /// exists. If RtCode is not zero, no tip of any kind is shown.
        /// </summary>
        private void RestoreDefaultsClick(object sender, EventArgs e)
        {
            if (CheckConnected() && System.Windows.Forms.DialogResult.OK == Confirm(RCL.Val("恢复出厂设置指令会导致本地结果数据会被清空，请确认。")))
            {
                MsgAppRestoreDefault msg = new MsgAppRestoreDefault();
                // Sent with SendUnsynMsg, unlike the cache commands below, which use SendSynMsg;
                // RtCode is read straight after the call returns.
                this.clientConn.SendUnsynMsg(msg);
                if (msg.RtCode == 0)
                {
                    ShowTip(RCL.Val("恢复出厂设置成功"), 2000);
                }
            }
        }
      

        private void RefreshClick(object sender, EventArgs e)
        {
            // Passes null for both sender and args, so ResetInventoryData must not depend on
            // either of them.
            ResetInventoryData(null, null);
        }
        #region === 自定义命令 ===
        private void CustomCommandClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                // The dialog gets this form rather than the connection, so it works through the
                // form's own members.
                FrmCustomCommand frmCC = new FrmCustomCommand(this);
                frmCC.ShowDialog();
            }
        }

        private void CmdTransportClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                FrmCmdTransport frmCT = new FrmCmdTransport(this);
                frmCT.ShowDialog();
            }
        }

        #endregion
        #region === 数据导出 ===
        private void ExportTxtClick(object sender, EventArgs e)
        {
            // Any exception from the export, such as a locked or unwritable file, is swallowed
            // here and replaced by a generic failure tip without the exception message.
            try
            {
                ExportTXT("txt文本格式导出结果", this.dataGrid);
            }
            catch
            {
                ShowTip(RCL.Val("导出失败"), 2000);
            }
        }
        private void ExportExcelClick(object sender, EventArgs e)
        {
            try
            {
                ExportExcel("Excel文本格式导出结果", this.dataGrid);
            }
            catch (Exception exc)
            {
                ShowTip(RCL.Val("导出失败") + ":" + exc.Message, 2000);
            }
        }
        #endregion
        #region === 在线升级 ===
        private void linkLiteOS_Click(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                // The resource id passed in is the only thing that differs from UpgradeWindowClick
                // apart from how the window is shown; this one opens modally and blocks until it
                // is closed.
                FrmUpgrade frmUpgrade = new FrmUpgrade(clientConn, ResourceStrings.Lookup.Get(2888));
                frmUpgrade.ShowDialog();
            }
        }

        private void UpgradeWindowClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                FrmUpgrade frmUpgrade = new FrmUpgrade(clientConn, ResourceStrings.Lookup.Get(2898));
                frmUpgrade.StartPosition = FormStartPosition.CenterScreen;
                // Opened without a modal loop, so the main form stays usable while the upgrade
                // window is open, and this method returns at once.
                frmUpgrade.Show();
                frmUpgrade.Focus();
            }
        }
        #endregion
        #region === 设备信息 ===
        private void InfoClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                FrmInfo frm = new FrmInfo(clientConn);
                frm.ShowDialog();
            }
        }

        #endregion

        #region === 统计&波形显示 ===
        private void EmptyHandler()
        {
        }
        #endregion


        public void ExportTXT(String fileName, DataGridView myDGV)
        {
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "txt";
            saveDialog.Filter = "文本文件|*.txt";
            saveDialog.FileName = fileName;
            // The result is captured before focus is returned to the main form, and FileName is
            // read before the cancel check, but nothing is written when the dialog is cancelled.
            bool cancelled = saveDialog.ShowDialog(this) != DialogResult.OK;
            this.Focus();
            saveFileName = saveDialog.FileName;
            if (cancelled) return; //被点了取消 
            // FileMode.Create truncates any existing file at the chosen path before it is written.
            using (System.IO.FileStream fs = (System.IO.FileStream)System.IO.File.Open(saveFileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();//表头
                for (int i = 0; i < myDGV.ColumnCount; i++)
                {
                    if (myDGV.Columns[i].Visible)
                    {
                        // Each visible header is followed by a comma, and the final one is removed
                        // by TrimEnd. For headers A, B and C this produces the line "A,B,C".
                        sb.Append(myDGV.Columns[i].HeaderText + ",");
                    }
                }
                sw.WriteLine(sb.ToString().TrimEnd(','));
                for (int k = 0; k < myDGV.Rows.Count; k++)//添加内容
                {
                    System.Text.StringBuilder data = new System.Text.StringBuilder();
                    for (int l = 0; l < myDGV.ColumnCount; l++)
                    {
                        if (myDGV.Columns[l].Visible)
                        {
                            // Concatenating a null cell Value with "," gives just ",", so an empty
                            // cell becomes an empty field. Values are written exactly as they are,
                            // with no quoting.
                            data.Append(myDGV.Rows[k].Cells[l].Value + ",");
                        }
                    }
                    sw.WriteLine(data.ToString().TrimEnd(','));
                }
                // Closing the writer flushes the buffered text to the stream before the using
                // block disposes it.
                sw.Close();
            }
            ShowTip(RCL.Val("标签导出成功"), 2000);
        }


        private void ExportExcel(String fileName, DataGridView myDGV)
        {
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "xls";
            saveDialog.Filter = "xls文件（*.xls)|*.xls";
            saveDialog.FileName = fileName;
            bool cancelled = saveDialog.ShowDialog(this) != DialogResult.OK;
            this.Focus();
            saveFileName = saveDialog.FileName;
            if (cancelled) return; //被点了取消 

            IWorkbook wBook = new HSSFWorkbook();
            // The sheet is named after today's date in yyyyMMdd form.
            ISheet sheet = wBook.CreateSheet(System.DateTime.Now.ToString("yyyyMMdd"));//此处修改sheet名称
            // The column headers go on row index 2, because rows 0 and 1 are kept free for the
            // merged title that is added later.
            IRow row = sheet.CreateRow(2);
            int num = 0;
            ICellStyle headStyle = wBook.CreateCellStyle();
            // "@" is the Excel text format, so values stay as text and are not turned into numbers
            // or dates.
            headStyle.DataFormat = wBook.CreateDataFormat().GetFormat("@"); //文本格式
            IFont font = wBook.CreateFont();//设置头部字体格式  
            font.FontHeightInPoints = (double)12;
            font.Boldweight = (short)200;
            headStyle.SetFont(font);
            
            for (int i = 0; i < myDGV.ColumnCount; i++)
            {
                if (myDGV.Columns[i].Visible == true)
                {
                    // num counts only visible columns, so hidden columns leave no gaps in the
                    // sheet.
                    ICell cell = row.CreateCell(num);
                    cell.SetCellValue(myDGV.Columns[i].HeaderText);
                    cell.CellStyle = headStyle;
                    num++;
                }
               
            }

            ICellStyle contentStyle = wBook.CreateCellStyle();
            contentStyle.DataFormat = wBook.CreateDataFormat().GetFormat("@"); //文本格式
            for (int i = 0; i < myDGV.Rows.Count; i++)
            {
                // Data rows begin at index 3, directly under the header row. For example, grid row
                // 0 becomes sheet row 3.
                IRow row2 = sheet.CreateRow(i + 2 + 1);
                // num is reset for every row, so after the loop it equals the number of visible
                // columns, which sets the width of the title merge.
                num = 0;
                for (int j = 0; j < myDGV.ColumnCount; j++)
                {
                    if (myDGV.Columns[j].Visible == true)
                    {
                        string cellValue = "";
                        if (myDGV.Rows[i].Cells[j].Value != null)
                        {
                            // A null cell becomes an empty string rather than the text "null".
                            cellValue = myDGV.Rows[i].Cells[j].Value.ToString();
                        }
                        ICell cell = row2.CreateCell(num);
                        cell.SetCellValue(cellValue);
                        cell.CellStyle = contentStyle;
                        num++;
                    }
                }
            }

            // Merges rows 0 to 1 across every visible column. With 4 visible columns, num is 4 and
            // the merged area covers columns 0 to 3.
            sheet.AddMergedRegion(new CellRangeAddress(0, 1, 0, num - 1));//合并首行单元格
            // Row 0 is created only after the merge, and it holds the title in its first cell.
            IRow firstRow = sheet.CreateRow(0);
            ICell titleCell = firstRow.CreateCell(0);
            titleCell.SetCellValue("标签列表");
            firstRow.HeightInPoints = 20;
            #region 标题样式设置
            ICellStyle headerStyle = wBook.CreateCellStyle();
            headerStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            headerStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            headerStyle.WrapText = true;
            IFont headerFont = wBook.CreateFont();
            headerFont.FontHeightInPoints = 18;
            headerFont.FontName = "宋体";
            headerFont.Boldweight = (short)500;
            headerFont.Color = (short)12;
            headerStyle.SetFont(headerFont);
            titleCell.CellStyle = headerStyle;
            #endregion

            // Cancelling has already returned early, so this only skips writing when the dialog
            // gave back an empty name.
            if ( saveFileName != "")
            {
                try
                {
                    // Errors while writing are shown here along with their message, so they never
                    // reach ExportExcelClick's catch block.
                    using (FileStream newFile = new FileStream(saveFileName, FileMode.Create))
                    {
                        wBook.Write(newFile);
                        ShowTip(RCL.Val("标签导出成功"), 2000);
                    }
                }
                catch (Exception e)
                {
                    ShowTip(RCL.Val("导出失败")+ ":" + e.Message, 2000);
                }
            }
        }
     
        #endregion


        #region === Tools Button Click ===
        private void linkGetCache_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckConnected())
                {
                    MsgAppGetCache msg = new MsgAppGetCache();
                    // Sent with SendSynMsg. RtCode 0 means the command is done, 1 means it is
                    // still being processed, and any other value shows the device's RtMsg text.
                    this.clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(RCL.Val("设置成功，指令完成"), 2000);
                        
                    }
                    else if(msg.RtCode == 1)
                    {
                        ShowTip(RCL.Val("指令处理中，请稍等"), 2000);
                    
                    }
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            { }
        }

        private void ClearCacheClick(object sender, EventArgs e)
        {
            try
            {
                if (CheckConnected())
                {
                    MsgAppClearCache msg = new MsgAppClearCache();
                    // Sent synchronously, and only RtCode 0 counts as success; any other code
                    // shows RtMsg.
                    this.clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(RCL.Val("缓存清除指令完成"), 2000);
                    }
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            { }
        }
        #endregion


        public void tsbUdpMulticast_Click(object sender, EventArgs e)
        {
            // Unlike the other tools, this dialog opens without CheckConnected, so it works even
            // when there is no device connection.
            FrmUdpMulticast f = new FrmUdpMulticast();
            f.ShowDialog();
        }
        #endregion


    }
}

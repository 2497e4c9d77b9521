/*
 * Handles the reader demo form's inventory start and stop buttons, its antenna checkbox selection,
 * and the context menus and painting of the tag grid. Each specialised read handler follows the
 * same path. It sends a stop without waiting, builds an EPC inventory message through
 * BuildInventoryMessage, sets one option on it, clears the displayed data, sends the message
 * synchronously, and checks RtCode before changing the button state. The antenna selection is kept
 * as a decimal bitmask string in antennaControl.Tag, and the inventory modes are kept in
 * inventoryModeControl.Tag and inventoryModeHolder.Tag. These Tag values are parsed again by
 * RunHybridInventory and RunPerformanceTest. Background loops for counters and grid blinking are
 * queued on the thread pool and woken through Monitor.Pulse on shared lock objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;
using System.Text;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Command;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Entity;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using System.Threading;
using DrataVel.Reader.Api.UdpTool;
using DrataVel.Reader.Language;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;
namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        #region 扫描方法
        /// <summary>
        /// The filter dialog opens modally only when the license check passes. Otherwise only a tip
        /// is shown.
        /// </summary>
        private void OpenInventoryFilter(object sender, EventArgs e)
        {
		    if(App.Licensing.LicenseManager.GetInstance().IsLicenseValid()){DrataVel.Reader.Demo.Frms.FrmInventoryFilter frm = new DrataVel.Reader.Demo.Frms.FrmInventoryFilter(this);frm.ShowDialog();}else{ShowTip("INV_LANG_014", 2000);}
        }


        private void ReadReservedBank(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                // The stop is sent without waiting for a reply, so any inventory already running
                // is asked to halt before the new command is prepared.
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                // If BuildInventoryMessage returns some other Message type, the as-cast yields
                // null and the handler exits with a tip without sending anything.
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }

                // The inventory also asks for a reserved-bank read starting at 11 with length 1.
                me.ReadReserved = new ParamEpcReadReserved();
                me.ReadReserved.Start = (ushort)11;
                me.ReadReserved.Len = 1;

                // The grid, the dictionary and the counters are cleared before sending, so results
                // from the previous run do not mix with the new ones.
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                // tmpMsg and me are the same object after the cast, so RtCode here is the status
                // that SendSynMsg set on the message just sent. Any nonzero code shows the reply
                // text and leaves the buttons unchanged.
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                // The UI switches to a reading state only when repeat is checked. A single-shot
                // read leaves the buttons as they were.
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadHumidity);
                }
            }
        }

        /// <summary>
        /// Same sequence as ReadReservedBank, but CtesiusMode is set to 1 and repeat mode moves the
        /// buttons to ReadCtesiusLtu27.
        /// </summary>
        private void ReadCtesiusMode1(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.CtesiusMode = 1;
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusLtu27);
                }
            }
        }

        /// <summary>
        /// Same sequence with CtesiusMode 2. Repeat mode moves the buttons to ReadCtesiusLtu31.
        /// </summary>
        private void ReadCtesiusMode2(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.CtesiusMode = 2;
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusLtu31);
                }
            }
        }

        /// <summary>
        /// Same sequence with the MagnusS3 flag set to 0x01. Repeat mode moves the buttons to
        /// ReadCtesiusMagnusS3.
        /// </summary>
        private void ReadMagnusS3(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.MagnusS3 = 0x01;
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusMagnusS3);
                }
            }
        }

        /// <summary>
        /// Two extra reads ride on one inventory message: the user bank from 31 and the reserved
        /// bank from 8, each with length 1.
        /// </summary>
        private void ReadUserAndReservedBanks(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.ReadUserdata = new ParamEpcReadUserdata();
                me.ReadUserdata.Start = (ushort)31;
                me.ReadUserdata.Len = 1;
                
                me.ReadReserved = new ParamEpcReadReserved();
                me.ReadReserved.Start = (ushort)8;
                me.ReadReserved.Len = 1;
                
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadNmv2d);
                }
            }
        }
        
        /// <summary>
        /// Only a user-bank read is attached, starting at 127 with length 1.
        /// </summary>
        private void ReadUserdataBank(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.ReadUserdata = new ParamEpcReadUserdata();
                me.ReadUserdata.Start = (ushort)127;
                me.ReadUserdata.Len = 1;
                
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.ReadNmv2d);
                }
            }
        }
        
        /// <summary>
        /// Sets QuanrayMode to 0x01. Repeat mode uses the plain Read state, so ShowAntennaHubDetail
        /// and the context menu treat it as reading.
        /// </summary>
        private void ReadQuanrayMode(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message tmpMsg = BuildInventoryMessage(eParamFilterArea.EPC_AREA);
                MsgBaseInventoryEpc me = tmpMsg as MsgBaseInventoryEpc;
                if (me == null)
                {
                    ShowTip(RCL.Val("INV_LANG_002"), 2000);
                    return;
                }
                
                me.QuanrayMode = 0x01;
                
                ResetInventoryData(null ,null);
                clientConn.SendSynMsg(me);
                if (tmpMsg.RtCode != (byte)0x00)
                {
                    ShowTip(tmpMsg.RtMsg, 2000);
                    return;
                }
                if (repeatCheck.Checked)
                {
                    EnableButton(eReaderState.Read);
                }
            }
        }

        /// <summary>
        /// EpcEncry is reset to 0 before the stop is sent. The stop itself is synchronous, so
        /// RtCode is known once SendSynMsg returns.
        /// </summary>
        private void StopInventory(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.EpcEncry = 0x00;
                MsgBaseStop cmd = new MsgBaseStop();
                clientConn.SendSynMsg(cmd);
                // Both lock pulses run whether or not the stop succeeded, so threads waiting on
                // them are woken in either case.
                PulseSignalLock();
                PulsePendingLock();
                // Only a successful stop returns the buttons to the Connected state. After a
                // failure the current state stays and an error tip is shown.
                if (cmd.RtCode == (byte)0x00)
                {
                    ShowTip(RCL.Val("INV_LANG_004"), 2000);
                    EnableButton(eReaderState.Connected);
                }
                else
                {
                    ShowTip(RCL.Val("INV_LANG_007"), 2000);
                }
            }
        }
        #endregion

        #region context menu

        /// <summary>
        /// The encoding items act as a radio group: all are unchecked, then the clicked one is
        /// checked. Tags that are not a byte raise an exception that is swallowed, leaving
        /// tagEncoding unchanged.
        /// </summary>
        private void EncodingMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem ti = e.ClickedItem as ToolStripMenuItem;
                if (ti != null)
                {
                    //clear
                    foreach (object o in viewDropDown.DropDownItems)
                    {
                        ToolStripMenuItem tmp = o as ToolStripMenuItem;
                        if (tmp != null)
                        {
                            tmp.Checked = false;
                        }
                    }
                    //set new
                    ti.Checked = true;
                    // The item's Tag text is parsed as a byte and cast to eEncoding. For example,
                    // Tag "1" becomes (eEncoding)1.
                    tagEncoding = (eEncoding)Byte.Parse(ti.Tag.ToString());
                }
            }
            catch
            {

            }
        }
        private void clearCtxTls_Click(object sender, EventArgs e)
        {
            ResetInventoryData(null, null);
        }
        /// <summary>
        /// Copies the state of checkAllBox onto every enabled antenna checkbox on every enabled
        /// page of pageSlider. Boxes disabled by EnableAntennasByCapability and the box named
        /// "chkAntAll" are skipped.
        /// </summary>
        private void CheckAllAntennas(object sender, EventArgs e)
        {
            bool bCheck = false;
            if (checkAllBox.Checked)
            {
                bCheck = true;
            }
            else
            {
                bCheck = false;
            }
            foreach (Control tabContrl in this.pageSlider.Controls)
            {
                DevComponents.DotNetBar.Controls.PageSliderPage tab = tabContrl as DevComponents.DotNetBar.Controls.PageSliderPage;
                if (tab == null || !tab.Enabled)
                    continue;
                foreach (Control cbx in tab.Controls)
                {
                    DevComponents.DotNetBar.Controls.CheckBoxX ckb = cbx as DevComponents.DotNetBar.Controls.CheckBoxX;
                    if (ckb == null || !ckb.Enabled || ckb.Name.Equals("chkAntAll"))
                        continue;
                    ckb.Checked = bCheck;
                }
            }
        }
        /// <summary>
        /// Acts only when uncheckAllBox is checked. It then sets Checked to true on every enabled
        /// checkbox on enabled pages, except the one named "chkAntAllxml". When uncheckAllBox is
        /// unchecked, nothing changes.
        /// </summary>
        private void UncheckAllAntennas(object sender, EventArgs e)
        {
            bool bCheck = false;
            if (uncheckAllBox.Checked)
            {
                bCheck = true;
            }
            if (bCheck)
            {
                foreach (Control tabContrl in this.pageSlider.Controls)
                {
                    DevComponents.DotNetBar.Controls.PageSliderPage tab = tabContrl as DevComponents.DotNetBar.Controls.PageSliderPage;
                    if (tab == null || !tab.Enabled)
                        continue;
                    foreach (Control cbx in tab.Controls)
                    {
                        DevComponents.DotNetBar.Controls.CheckBoxX ckb = cbx as DevComponents.DotNetBar.Controls.CheckBoxX;
                        if (ckb == null || !ckb.Enabled || ckb.Name.Equals("chkAntAllxml"))
                            continue;
                        ckb.Checked = bCheck;
                    }
                }
            }
        }

        /// <summary>
        /// antennaControl.Tag holds the antenna mask as a decimal string, and bit n stands for the
        /// checkbox whose Tag is n. Example: the mask is "1" and the box with Tag "2" is checked,
        /// so 2^2 = 4 and 1 | 4 = 5 is stored as "5". Unchecking that box computes 5 &amp; ~4 = 1.
        /// </summary>
        private void UpdateAntennaMask(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.CheckBoxX ckb = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
                uint antPower = uint.Parse(antennaControl.Tag.ToString());
                if (ckb != null)
                {
                    // Math.Pow returns a double, which is cast to uint to form the single-bit
                    // mask.
                    uint AntNumber = (uint)Math.Pow(2,uint.Parse(ckb.Tag.ToString()));
                    if (ckb.Checked)
                    {
                        antPower |= AntNumber;
                    }
                    else
                    {
                        antPower &= ~AntNumber;
                    }
                }
                // When the sender is not a CheckBoxX, the mask is written back unchanged. A parse
                // failure jumps to the empty catch, so the Tag keeps its old value.
                antennaControl.Tag = antPower.ToString();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Radio buttons raise CheckedChanged both when they turn on and when they turn off. Only
        /// the one that became checked writes its Tag. RunPerformanceTest later parses
        /// inventoryModeControl.Tag as an int.
        /// </summary>
        private void SaveSelectedModeTag(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb != null && rb.Checked)
                {
                    inventoryModeControl.Tag = rb.Tag;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like SaveSelectedModeTag but stores into inventoryModeHolder.Tag, which
        /// RunHybridInventory parses as a byte.
        /// </summary>
        private void rbGen2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb != null && rb.Checked)
                {
                    inventoryModeHolder.Tag = rb.Tag;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region antenna

        /// <summary>
        /// Asks the reader for its capabilities and enables only the checkboxes whose numeric Tag
        /// is below AntennaCount. Example: with AntennaCount 4, Tags 0 to 3 are enabled and Tag 4
        /// and higher are disabled.
        /// </summary>
        private void EnableAntennasByCapability(object sender, EventArgs e)
        {
            try
            {
                if (CheckConnected())
                {
                    MsgBaseGetCapabilities gpf = new MsgBaseGetCapabilities();
                    clientConn.SendSynMsg(gpf);
                    // If the capability query fails, no checkbox changes.
                    if (gpf.RtCode == (byte)0x00)
                    {
                        foreach (Control tabContrl in this.pageSlider.Controls)
                        {
                            DevComponents.DotNetBar.Controls.PageSliderPage tab = tabContrl as DevComponents.DotNetBar.Controls.PageSliderPage;
                            if (tab == null || !tab.Enabled)
                                continue;
                            foreach (Control cbx in tab.Controls)
                            {
                                DevComponents.DotNetBar.Controls.CheckBoxX ckb = cbx as DevComponents.DotNetBar.Controls.CheckBoxX;
                                int num;
                                // Checkboxes whose Tag is not an integer are left as they are. A
                                // null Tag throws here, and the outer empty catch stops the whole
                                // loop.
                                if (ckb == null || !Int32.TryParse(ckb.Tag.ToString(), out num))
                                    continue;
                                if (num >= gpf.AntennaCount)
                                {
                                    ckb.Enabled = false;
                                }
                                else
                                {
                                    ckb.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {}
        }
        #endregion

        private void ToggleColumnVisibility(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem ti = e.ClickedItem as ToolStripMenuItem;
                if (ti != null)
                {
                    // The column name is resource string 726 with the item's Tag appended. A name
                    // that no column has throws, and the empty catch swallows the exception.
                    string columnName = ResourceStrings.Messages.GetString(726) + e.ClickedItem.Tag.ToString();
                    // The column is made visible when the menu item is currently unchecked and
                    // hidden when it is checked.
                    if (!ti.Checked)
                    {
                        dataGrid.Columns[columnName].Visible = true;
                    }
                    else
                    {
                        dataGrid.Columns[columnName].Visible = false;
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The mask and mode come from the two Tag holders. The modal FrmHybridRead receives the
        /// message object and the active row, which may be null.
        /// </summary>
        private void RunHybridInventory(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                MsgBaseInventoryHybrid msg = new MsgBaseInventoryHybrid();
                msg.AntennaEnable = uint.Parse(antennaControl.Tag.ToString());
                msg.InventoryMode = Byte.Parse(inventoryModeHolder.Tag.ToString());
                Form f = new DrataVel.Reader.Demo.Frms.FrmHybridRead(msg, GetActiveRow());
                f.ShowDialog();
                
                // Nothing is sent unless the dialog closes with OK. Unlike the other read
                // handlers, the grid is not cleared before this send.
                if (f.DialogResult== DialogResult.OK)
                {
                    msg.pack();
                    // The message is packed first so that toBytes returns the finished frame. Its
                    // hex form is then kept in lastInventoryMsg.
                    lastInventoryMsg = Util.ConvertByteArrayToHexString(msg.toBytes());
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode != (byte)0x00)
                    {
                        ShowTip(msg.RtMsg, 2000);
                        return;
                    }
                    if (repeatCheck.Checked)
                    {
                        EnableButton(eReaderState.ReadHybrid);
                    }
                }
            }
        }

        private void SelectCellOnRightClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // Right-clicking a data cell selects that cell. Right-clicking a column header
                    // (RowIndex below 0) selects nothing.
                    if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    {
                        dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                    else if (e.RowIndex >= 0 && e.ColumnIndex < 0)
                    {
                        // A right-click on a row header (ColumnIndex -1) selects the whole row. It
                        // also moves the current cell to the row's first cell, so GetActiveRow
                        // returns that row.
                        dataGrid.Rows[e.RowIndex].Selected = true;
                        dataGrid.CurrentCell = dataGrid.Rows[e.RowIndex].Cells[0];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Clearing CurrentCell makes GetActiveRow fall back to the first selected row, if there is
        /// one.
        /// </summary>
        private void ClearCurrentCell(object sender, MouseEventArgs e)
        {
            dataGrid.CurrentCell = null;
        }

        /// <summary>
        /// Returns the row of the current cell when one is set, otherwise the first selected row,
        /// otherwise null. A null result disables the row menu items in UpdateMenuEnabledState.
        /// </summary>
        private DataGridViewRow GetActiveRow()
        {
            DataGridViewRow row = null;
            if (dataGrid.CurrentCell != null)
            {
                row = dataGrid.CurrentRow;
            }
            else if (dataGrid.SelectedRows.Count > 0)
            {
                row = dataGrid.SelectedRows[0];
            }

            return row;
        }

        /// <summary>
        /// Paints a 1-based row number centred in the row-header area. For example, RowIndex 0 is
        /// drawn as "1", across the full RowHeadersWidth and the row's height.
        /// </summary>
        private void DrawRowNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgvObj = sender as DataGridView;
            string rowIdx = (e.RowIndex + 1).ToString();

            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            //这里直接定义了一个矩形，你也可以指定一个

            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgvObj.RowHeadersWidth, e.RowBounds.Height);


            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
        }

        private void ShowAntennaHubDetail(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Antenna details are not shown while an inventory is in the plain Read state.
            if (readerState == eReaderState.Read)
            {
                return;
            }

            // Only the 16 columns after antennaPower count as antenna columns. Column antennaPower
            // + n maps to port n, for n from 1 to 16.
            if (e.ColumnIndex <= antennaPower || e.ColumnIndex > (antennaPower + 16))
            { return; }
            // Example: with antennaPower 5, column 7 maps to port 2. Columns 6 through 21 are
            // accepted.
            int iPort = e.ColumnIndex - antennaPower;

            Dictionary<string, TagRow> dic = GetAntennaTagTable(iPort);
            // No dialog opens when GetAntennaTagTable returns null or an empty table.
            if (dic == null || dic.Count <= 0)
            { return; }

            Frms.FrmAntHubDetail frm = new Frms.FrmAntHubDetail(iPort, dic);
            frm.ShowDialog();
        }

        private void FormatCellImage(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // An out-of-range ColumnIndex throws when Columns is indexed, and the empty catch
                // swallows it.
                if (dataGrid.Columns[e.ColumnIndex].Name.Equals("Icon"))
                {
                    // The icon column always displays this image.
                    e.Value = Reader.Demo.Properties.Resources.EPCSearch;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs as the context menu opens. Filter, delete, buzz and export are disabled when no row
        /// is active or while in the Read state, and enabled otherwise.
        /// </summary>
        private void UpdateMenuEnabledState(object sender, CancelEventArgs e)
        {
            if (GetActiveRow() == null || readerState == eReaderState.Read)
            {
                filterMenuItem.Enabled = false;
                deleteMenuItem.Enabled = false;
                tsmBuzz.Enabled = false;
                exportMenuItem.Enabled = false;
            }
            else
            {
                filterMenuItem.Enabled = true;
                deleteMenuItem.Enabled = true;
                tsmBuzz.Enabled = true;
                exportMenuItem.Enabled = true;
            }
        }

        private void CopySelectedCell(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected cell is copied, as text. With no selection or a null
                // value, an exception is thrown and swallowed, leaving the clipboard unchanged.
                Clipboard.SetDataObject(dataGrid.SelectedCells[0].Value.ToString());
            }
            catch
            { }
        }

        private void OnReadButtonClick(object sender, EventArgs e)
        {
            // The read button only stops the current inventory through StopInventory.
            StopInventory(null, null);
        }
        private void OnSecondaryClick(object sender, EventArgs e)
        {
            // The secondary button runs the same reset as the clear menu item.
            ResetInventoryData(null, null);
        }
        private void ResetInventoryData(object sender/*清除按钮传进去的参数*/, EventArgs e/*清除按钮传进去的参数*/)
        {
            // Clearing happens under dataLock so a receive thread cannot add rows to the table or
            // dictionary halfway through the reset.
            lock (dataLock)
            {
                if (dataGrid != null)
                {
                    this.dataGrid.Rows.Clear();
                }
                if (dicTagViewRow != null)
                {
                    this.dicTagViewRow.Clear();
                }
                // The antenna tag tables and the counters are reset inside the same lock, so the
                // per-port details and the totals restart from zero together with the grid.
                ClearAntennaTags();
                Counter.Reset();
            }
        }

        private void RunPerformanceTest(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                // Mode index 0 opens FrmPerformanceRw and 3 opens FrmPerformanceGJbRw. Indices 1
                // and 2 show NO_SUPPORT, and any other value does nothing. The active row passed
                // in may be null.
                int iIndex = int.Parse(inventoryModeControl.Tag.ToString());
                DataGridViewRow epc = GetActiveRow();
                uint ant = uint.Parse(antennaControl.Tag.ToString());
                if (iIndex == 0)
                {
                    Frms.FrmPerformanceRw frm = new Frms.FrmPerformanceRw(clientConn, epc, ant);
                    // isReadingEnabled stays false while the modal test dialog runs.
                    isReadingEnabled = false;
                    frm.ShowDialog();
                    isReadingEnabled = true;
                }
                else if (1 == iIndex)
                {
                    ShowTip(NO_SUPPORT, 2000);
                }
                else if (2 == iIndex)
                {
                    ShowTip(NO_SUPPORT, 2000);
                }
                else if (3 == iIndex)
                {
                    Frms.FrmPerformanceGJbRw frm = new Frms.FrmPerformanceGJbRw(clientConn, epc, ant);
                    isReadingEnabled = false;
                    frm.ShowDialog();
                    isReadingEnabled = true;
                }
            }
        }

        #region Invoke UI
        /// <summary>
        /// Returns without queueing when counterRunning is true. This keeps repeated calls from
        /// starting a second RunCounterLoop while one is flagged as running.
        /// </summary>
        public void UpdateGauge()
        {
            if (counterRunning)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunCounterLoop));
        }

        /// <summary>
        /// Same guard as UpdateGauge, using blinkLoopRunning and RunBlinkLoop.
        /// </summary>
        public void UpdaeDataGrid()
        {
            if (blinkLoopRunning)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunBlinkLoop));
        }
        #endregion
        #region SetPause
        /// <summary>
        /// The flag is set before the pulse, so a thread woken on blinkLock reads blinkEnabled as
        /// true. Monitor.Pulse has to be called while holding the lock, otherwise it throws
        /// SynchronizationLockException. It wakes one waiter, and it has no effect if no thread is
        /// waiting.
        /// </summary>
        private void SignalUpdate()
        {
            blinkEnabled = true;
            lock (blinkLock)
            {
                Monitor.Pulse(blinkLock);
            }
        }
        /// <summary>
        /// Only clears the flag and sends no pulse, so a waiting blink loop is not woken by this
        /// call.
        /// </summary>
        private void ClearUpdateFlag()
        {
            blinkEnabled = false;
        }

        private void SignalCountUpdate()
        {
            // This only runs when gbCycleInventory is unchecked. A bad number in numericTextBox skips the
            // pulse through the empty catch.
            if (!gbCycleInventory.Checked)
            {
                // StartWorkerOnce runs before the timeout is read and before the pulse on
                // stopSignal is sent.
                StartWorkerOnce();
                try
                {
                    if (stopOnTimeoutCheck.Checked)
                    {
                        // waitTimeout is refreshed only when stopOnTimeoutCheck is checked. For
                        // example, " 500 " becomes 500 after Trim.
                        waitTimeout = Int32.Parse(numericTextBox.Text.Trim());
                    }
                    lock (stopSignal)
                    {
                        // Wakes one thread waiting on stopSignal. If no thread is waiting at that
                        // moment, the pulse is lost.
                        Monitor.Pulse(stopSignal);
                    }
                }
                catch { }
            }
        }
        #endregion
    }
}

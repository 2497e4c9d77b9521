/*
 * Handlers for the main form's tag inventory screen. They keep the chosen antennas, protocol and
 * mode as strings in the Tag properties of antennaPanel, protocolGroup and modeGroup. The start
 * handlers read those tags to build an inventory message and send it through clientConn. Most of
 * them first send MsgBaseStop without waiting, then check the reply's RtCode. On success they
 * switch the button state through EnableButton, but only when antennaTwoRadio is checked. The
 * remaining handlers keep the antenna mask in sync, refresh which antennas the reader offers, and
 * manage the tag grid's selection, painting and detail dialog.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using DrataVel.Reader.TagCache;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        /// <summary>
        /// Starts an inventory for the protocol number in protocolGroup.Tag. Values 0 to 3 build
        /// MsgBaseInventoryEpc, MsgBaseInventory6b, MsgBaseInventoryGb or MsgBaseInventoryGJb, and
        /// 4 builds one of the Tl messages. Any other value leaves message null, so nothing is
        /// sent. Each branch opens a dialog, and only an OK result sends. Any exception, such as a
        /// failed parse of a Tag or of the timeout text, is swallowed, so the click has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartInventory(object c, EventArgs e)
        {
            try
            {
                if (CheckConnected())
                {
                    // A running inventory is stopped first, without waiting for a reply, before
                    // the new inventory request is built.
                    if (isReading != false)
                    {
                        clientConn.SendUnsynMsg(new MsgBaseStop());
                    }
                    Message message = null;
                    // The antenna mask is kept as a decimal string by UpdateAntennaMask; for
                    // example "5" enables the antennas tagged 0 and 2.
                    uint antennaEnable = uint.Parse(antennaPanel.Tag.ToString());
                    int num = int.Parse(protocolGroup.Tag.ToString());
                    // The mode comes from the checked mode radio button through ModeChanged and is
                    // narrowed to a byte when it is assigned.
                    int inventMode = int.Parse(modeGroup.Tag.ToString());
                    if (num == 0)
                    {
                        MsgBaseInventoryEpc msgBaseInventoryEpc = new MsgBaseInventoryEpc();
                        msgBaseInventoryEpc.AntennaEnable = antennaEnable;
                        msgBaseInventoryEpc.InventoryMode = (byte)inventMode;
                        // Timeout is set only when the box is checked; otherwise the message keeps
                        // its default. A non-numeric timeout text throws and is caught below, so
                        // no inventory starts.
                        if (timeoutCheckBox.Checked != false)
                        {
                            msgBaseInventoryEpc.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                        }
                        // The dialog receives the message object itself and edits it in place; on
                        // Cancel, message stays null and nothing is sent.
                        FrmEpcCustomRead frmEpcCustomRead = new FrmEpcCustomRead(msgBaseInventoryEpc, aDrxkJKlMe());
                        DialogResult dialogResult = frmEpcCustomRead.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            message = msgBaseInventoryEpc;
                            // Only the EPC branch copies the DesEcb value chosen in the dialog
                            // onto the connection as DesDcbLastKey.
                            clientConn.DesDcbLastKey = msgBaseInventoryEpc.DesEcb;
                        }
                    }
                    else if (num == 1)
                    {
                        MsgBaseInventory6b msgBaseInventory6b = new MsgBaseInventory6b();
                        msgBaseInventory6b.AntennaEnable = antennaEnable;
                        msgBaseInventory6b.InventoryMode = (byte)inventMode;
                        if (timeoutCheckBox.Checked != false)
                        {
                            msgBaseInventory6b.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                        }
                        Frm6bCustomRead frm6bCustomRead = new Frm6bCustomRead(msgBaseInventory6b);
                        DialogResult dialogResult2 = frm6bCustomRead.ShowDialog();
                        if (dialogResult2 == DialogResult.OK)
                        {
                            message = msgBaseInventory6b;
                        }
                    }
                    else if (num == 2)
                    {
                        MsgBaseInventoryGb msgBaseInventoryGb = new MsgBaseInventoryGb();
                        msgBaseInventoryGb.AntennaEnable = antennaEnable;
                        msgBaseInventoryGb.InventoryMode = (byte)inventMode;
                        if (timeoutCheckBox.Checked != false)
                        {
                            msgBaseInventoryGb.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                        }
                        FrmGbCustomRead frmGbCustomRead = new FrmGbCustomRead(msgBaseInventoryGb, aDrxkJKlMe());
                        DialogResult dialogResult3 = frmGbCustomRead.ShowDialog();
                        if (dialogResult3 == DialogResult.OK)
                        {
                            message = msgBaseInventoryGb;
                        }
                    }
                    else if (num == 3)
                    {
                        MsgBaseInventoryGJb msgBaseInventoryGJb = new MsgBaseInventoryGJb();
                        msgBaseInventoryGJb.AntennaEnable = antennaEnable;
                        msgBaseInventoryGJb.InventoryMode = (byte)inventMode;
                        if (timeoutCheckBox.Checked != false)
                        {
                            msgBaseInventoryGJb.Timeout = uint.Parse(timeoutTextBox.Text.Trim());
                        }
                        FrmGJbCustomRead frmGJbCustomRead = new FrmGJbCustomRead(msgBaseInventoryGJb, aDrxkJKlMe());
                        DialogResult dialogResult4 = frmGJbCustomRead.ShowDialog();
                        if (dialogResult4 == DialogResult.OK)
                        {
                            message = msgBaseInventoryGJb;
                        }
                    }
                    else if (num == 4)
                    {
                        // The Tl dialog is given this form rather than a message; the message is
                        // built afterwards from inventoryTlTagType.
                        FrmTlCustomRead frmTlCustomRead = new FrmTlCustomRead(this, aDrxkJKlMe());
                        DialogResult dialogResult5 = frmTlCustomRead.ShowDialog();
                        if (dialogResult5 == DialogResult.OK)
                        {
                            // inventoryTlTagType 0 sends MsgBaseInventoryTl and 1 sends
                            // MsgBaseInventoryTlFm0. Any other value sends nothing, even after OK.
                            if (inventoryTlTagType == 0)
                            {
                                message = new MsgBaseInventoryTl
                                {
                                    AntennaEnable = antennaEnable,
                                    InventoryMode = (byte)inventMode
                                };
                            }
                            else if (1 == inventoryTlTagType)
                            {
                                message = new MsgBaseInventoryTlFm0
                                {
                                    AntennaEnable = antennaEnable,
                                    InventoryMode = (byte)inventMode
                                };
                            }
                        }
                    }
                    if (message != null)
                    {
                        // pack() runs before toBytes(), so the hex string kept in lastInventoryMsg
                        // is the packed frame of the same message object that is sent next.
                        message.pack();
                        lastInventoryMsg = Util.ConvertByteArrayToHexString(message.toBytes());
                        // With autoConnect off, the message goes out asynchronously. With it on,
                        // the call waits for the reply, so RtCode is filled in before the check
                        // below.
                        if (!autoConnect)
                        {
                            clientConn.SendUnsynMsg(message);
                        }
                        else
                        {
                            clientConn.SendSynMsg(message);
                        }
                        // A non-zero reply code is shown to the user for 2000 ms. Otherwise the
                        // state switches to Read only when antennaTwoRadio is checked and no
                        // timeout was requested.
                        if (autoConnect != false && message.RtCode != 0)
                        {
                            ShowTip(message.RtMsg, 2000);
                        }
                        else if (antennaTwoRadio.Checked != false && !timeoutCheckBox.Checked)
                        {
                            EnableButton(MainForm.eReaderState.Read);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the inventory filter dialog only when the license manager reports a valid license;
        /// otherwise a fixed tip is shown for 2000 ms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowInventoryFilter(object c, EventArgs e)
        {
            if (App.Licensing.LicenseManager.GetInstance().IsLicenseValid())
            {
                FrmInventoryFilter frmInventoryFilter = new FrmInventoryFilter(this);
                frmInventoryFilter.ShowDialog();
                return;
            }
            ShowTip("The device does not support this function", 2000);
        }

        /// <summary>
        /// The Read* handlers below share one sequence. Each stops any running inventory and builds
        /// an EPC inventory through BuildInventoryMessage. It adds one extra setting, clears the
        /// grid, sends synchronously, then reports a failing RtCode or moves to a read state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadReservedMemory(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                // The as-cast turns null or any message type other than MsgBaseInventoryEpc into
                // null, which ends the handler with a tip.
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(DrataVel.Reader.Language.RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                // Adds a reserved-memory read with Start 11 and Len 1 to each tag reported by this
                // inventory.
                msgBaseInventoryEpc.ReadReserved = new ParamEpcReadReserved();
                msgBaseInventoryEpc.ReadReserved.Start = 11;
                msgBaseInventoryEpc.ReadReserved.Len = 1;
                // Tag data is cleared before sending, so rows from an earlier inventory do not mix
                // with the new results.
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                // msg and msgBaseInventoryEpc refer to the same object, so the reply code set by
                // SendSynMsg is visible through either variable.
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                // The switch to the ReadHumidity state happens only with antennaTwoRadio checked;
                // otherwise the buttons keep their current state.
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadHumidity);
                }
            }
        }

        /// <summary>
        /// Follows the ReadReservedMemory sequence, but sets CtesiusMode to 1 instead of a memory
        /// read, and on success enters ReadCtesiusLtu27.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadCtesiusLtu27(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.CtesiusMode = 1;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusLtu27);
                }
            }
        }

        /// <summary>
        /// Differs from ReadCtesiusLtu27 only in CtesiusMode 2 and the ReadCtesiusLtu31 state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadCtesiusLtu31(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.CtesiusMode = 2;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusLtu31);
                }
            }
        }

        /// <summary>
        /// Sets the MagnusS3 flag to 1 on the EPC inventory. On success with antennaTwoRadio
        /// checked it enters ReadCtesiusMagnusS3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadMagnusS3(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.MagnusS3 = 1;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadCtesiusMagnusS3);
                }
            }
        }

        /// <summary>
        /// Requests two extra reads with every tag: user data with Start 31 and Len 1, and reserved
        /// memory with Start 8 and Len 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadUserAndReserved(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                // This handler has no try block, so a non-numeric NVM2DType setting throws out of
                // the click handler before any message is built.
                int num = int.Parse(AppConfigControl.Instance.NVM2DType);
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.ReadUserdata = new ParamEpcReadUserdata();
                msgBaseInventoryEpc.ReadUserdata.Start = 31;
                msgBaseInventoryEpc.ReadUserdata.Len = 1;
                msgBaseInventoryEpc.ReadReserved = new ParamEpcReadReserved();
                msgBaseInventoryEpc.ReadReserved.Start = 8;
                msgBaseInventoryEpc.ReadReserved.Len = 1;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadNmv2d);
                }
            }
        }

        /// <summary>
        /// Sets QuanrayMode to 1. On success it enters the plain Read state rather than a dedicated
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadQuanray(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.QuanrayMode = 1;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.Read);
                }
            }
        }

        /// <summary>
        /// Reads user data with Start 127 and Len 1 with each tag. Like ReadUserAndReserved, it
        /// enters the ReadNmv2d state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadUserData(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                Message msg = this.BuildInventoryMessage(eParamFilterArea.EPC);
                MsgBaseInventoryEpc msgBaseInventoryEpc = msg as MsgBaseInventoryEpc;
                if (msgBaseInventoryEpc == null)
                {
                    ShowTip(RCL.Val("Parameter setting failed"), 2000);
                    return;
                }
                msgBaseInventoryEpc.ReadUserdata = new ParamEpcReadUserdata();
                msgBaseInventoryEpc.ReadUserdata.Start = 127;
                msgBaseInventoryEpc.ReadUserdata.Len = 1;
                this.ClearTagData(null, null);
                clientConn.SendSynMsg(msgBaseInventoryEpc);
                if (msg.RtCode != 0)
                {
                    ShowTip(msg.RtMsg, 2000);
                    return;
                }
                if (antennaTwoRadio.Checked)
                {
                    EnableButton(eReaderState.ReadNmv2d);
                }
            }
        }

        /// <summary>
        /// Resets EpcEncry on the connection to 0 and sends MsgBaseStop synchronously. The state
        /// and display waiters are pulsed before RtCode is checked, so they are pulsed on failure
        /// too. Only a zero code restores the Connected button state; on failure only a tip is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopReading(object c, EventArgs e)
        {
            if (CheckConnected())
            {
                clientConn.EpcEncry = 0;
                MsgBaseStop msgBaseStop = new MsgBaseStop();
                clientConn.SendSynMsg(msgBaseStop);
                this.PulseStateWaiters();
                this.PulseDisplayWaiters();
                if (msgBaseStop.RtCode == 0)
                {
                    ShowTip(RCL.Val("Stop inventory sucess"), 2000);
                    EnableButton(eReaderState.Connected);
                    return;
                }
                ShowTip(RCL.Val("Stop inventory failed"), 2000);
            }
        }

        /// <summary>
        /// Makes the encoding menu behave like a radio group: all menu items are unchecked, then
        /// the clicked one is checked and its Tag is parsed as a byte into encoding. A missing or
        /// non-numeric Tag throws after the checkmarks have already moved, and the exception is
        /// swallowed, so encoding keeps its old value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectEncoding(object c, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripMenuItem)
                {
                    ToolStripMenuItem toolStripMenuItem;
                    foreach (object obj in encodingMenu.DropDownItems)
                    {
                        // Separators and other non-menu items in the drop-down are skipped by the
                        // as-cast.
                        ToolStripMenuItem toolStripMenuItem2 = obj as ToolStripMenuItem;
                        if (toolStripMenuItem2 != null)
                        {
                            toolStripMenuItem2.Checked = false;
                        }
                    }
                    toolStripMenuItem = (ToolStripMenuItem)e.ClickedItem;
                    toolStripMenuItem.Checked = true;
                    encoding = (eEncoding)byte.Parse(toolStripMenuItem.Tag.ToString());
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearTags(object c, EventArgs e)
        {
            ClearTagData(null, null);
        }

        /// <summary>
        /// Copies enableAllAntennasBox's state to every enabled CheckBoxX in antennaPanel except
        /// the one named checkBoxX_All. Disabled boxes, such as those RefreshAntennaAvailability
        /// turns off, keep their state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleAllAntennas(object c, EventArgs e)
        {
            bool flag = this.enableAllAntennasBox.Checked;
            foreach (object obj in this.antennaPanel.Controls)
            {
                CheckBoxX checkBoxX = obj as CheckBoxX;
                if (checkBoxX != null && checkBoxX.Enabled == true && !((Control)checkBoxX).Name.Equals("checkBoxX_All"))
                {
                    checkBoxX.Checked = flag;
                }
            }
        }

        /// <summary>
        /// Acts only when antennaSelectAllBox is checked. It then checks every enabled CheckBoxX in
        /// antennaPanel except the one named checkBoxX_EvenAnt; unchecking the box changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleAntennaSelection(object c, EventArgs e)
        {
            bool flag = false;
            if (antennaSelectAllBox.Checked)
            {
                flag = true;
            }
            if (flag)
            {
                foreach (object obj in this.antennaPanel.Controls)
                {
                    CheckBoxX checkBoxX = obj as CheckBoxX;
                    if (checkBoxX != null && checkBoxX.Enabled == true && !((Control)checkBoxX).Name.Equals("checkBoxX_EvenAnt"))
                    {
                        checkBoxX.Checked = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps antennaPanel.Tag as a decimal bitmask with bit n set for a checked box whose Tag
        /// is n. Example: with mask "5", checking the box tagged 3 gives 2^3 = 8 and 5 | 8 = 13;
        /// unchecking it again gives 13 &amp; ~8 = 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAntennaMask(object c, EventArgs e)
        {
            try
            {
                CheckBoxX checkBoxX = c as CheckBoxX;
                uint num = uint.Parse(antennaPanel.Tag.ToString());
                // When the sender is not a CheckBoxX, the mask is written back unchanged. A
                // non-numeric Tag throws before the write, so the old mask stays.
                if (checkBoxX != null)
                {
                    // Math.Pow works in double and the result is cast back to uint, so box tags 0
                    // to 31 map to the 32 bits of the mask.
                    uint num2 = (uint)Math.Pow(2.0, (double)uint.Parse(((Control)checkBoxX).Tag.ToString()));
                    if (checkBoxX.Checked)
                    {
                        num |= num2;
                    }
                    else
                    {
                        num &= ~num2;
                    }
                }
                antennaPanel.Tag = num.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the checked protocol radio button's Tag in protocolGroup.Tag, which
        /// StartInventory parses as the protocol number. The event raised for the button being
        /// unchecked is ignored, so only the new choice is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProtocolChanged(object c, EventArgs e)
        {
            try
            {
                RadioButton radioButton = c as RadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    protocolGroup.Tag = ((Control)radioButton).Tag;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern for the inventory mode, which StartInventory and StartHybridRead read back
        /// from modeGroup.Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModeChanged(object c, EventArgs e)
        {
            try
            {
                RadioButton radioButton = c as RadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    modeGroup.Tag = ((Control)radioButton).Tag;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks the reader for its capabilities and enables only the antenna boxes whose numeric
        /// Tag is below AntennaCount. For example, AntennaCount 4 enables tags 0 to 3 and disables
        /// 4 and up. Boxes with no Tag or a non-numeric Tag are left alone, and nothing changes
        /// when the reply code is non-zero. Checked states are not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshAntennaAvailability(object c, EventArgs e)
        {
            try
            {
                if (CheckConnected())
                {
                    MsgBaseGetCapabilities msgBaseGetCapabilities = new MsgBaseGetCapabilities();
                    clientConn.SendSynMsg(msgBaseGetCapabilities);
                    if (msgBaseGetCapabilities.RtCode == 0)
                    {
                        foreach (object obj in antennaPanel.Controls)
                        {
                            Control control = (Control)obj;
                            if (control is CheckBoxX)
                            {
                                CheckBoxX checkBoxX = (CheckBoxX)control;
                                if (checkBoxX.Tag != null)
                                {
                                    int num;
                                    if (int.TryParse(checkBoxX.Tag.ToString(), out num))
                                    {
                                        if (num >= msgBaseGetCapabilities.AntennaCount)
                                        {
                                            checkBoxX.Enabled = false;
                                        }
                                        else
                                        {
                                            checkBoxX.Enabled = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the grid column named "colAnt" followed by the clicked item's Tag. The
        /// test uses Checked as it was before this handler: an unchecked item shows the column and
        /// a checked one hides it. This handler does not change Checked itself, and an unknown
        /// column name throws and is swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleColumnVisibility(object c, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem toolStripMenuItem = e.ClickedItem as ToolStripMenuItem;
                if (toolStripMenuItem != null)
                {
                    if (!toolStripMenuItem.Checked)
                    {
                        tagGrid.Columns["colAnt" + e.ClickedItem.Tag.ToString()].Visible = true;
                    }
                    else
                    {
                        tagGrid.Columns["colAnt" + e.ClickedItem.Tag.ToString()].Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds MsgBaseInventoryHybrid from the same antenna and mode tags as StartInventory and
        /// lets FrmHybridRead edit it. Only an OK result packs it, records its hex form in
        /// lastInventoryMsg and sends it, always synchronously. There is no try block, so a
        /// non-numeric Tag throws out of the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartHybridRead(object c, EventArgs e)
        {
            if (CheckConnected() != false)
            {
                clientConn.SendUnsynMsg(new MsgBaseStop());
                MsgBaseInventoryHybrid msgBaseInventoryHybrid = new MsgBaseInventoryHybrid();
                msgBaseInventoryHybrid.AntennaEnable = uint.Parse(antennaPanel.Tag.ToString());
                msgBaseInventoryHybrid.InventoryMode = byte.Parse(modeGroup.Tag.ToString());
                Form form = new FrmHybridRead(msgBaseInventoryHybrid, aDrxkJKlMe());
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    msgBaseInventoryHybrid.pack();
                    lastInventoryMsg = Util.ConvertByteArrayToHexString(msgBaseInventoryHybrid.toBytes());
                    clientConn.SendSynMsg(msgBaseInventoryHybrid);
                    if (msgBaseInventoryHybrid.RtCode != 0)
                    {
                        ShowTip(msgBaseInventoryHybrid.RtMsg, 2000);
                        return;
                    }
                    if (antennaTwoRadio.Checked)
                    {
                        EnableButton(eReaderState.ReadHybrid);
                    }
                }
            }
        }

        /// <summary>
        /// On a right click, a data cell selects just that cell. A row-header click (column index
        /// below 0) selects the whole row and makes its first cell current. Column-header clicks,
        /// with row index -1, do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectRowOnRightClick(object c, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    {
                        this.tagGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                    else if (e.RowIndex >= 0 && e.ColumnIndex < 0)
                    {
                        this.tagGrid.Rows[e.RowIndex].Selected = true;
                        this.tagGrid.CurrentCell = this.tagGrid.Rows[e.RowIndex].Cells[0];
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clearing CurrentCell makes GetSelectedRow fall back to SelectedRows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearCurrentCell(object c, MouseEventArgs e)
        {
            this.tagGrid.CurrentCell = null;
        }

        /// <summary>
        /// Prefers the row of the current cell, otherwise the first entry in SelectedRows. It
        /// returns null when neither exists, so callers must check the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataGridViewRow GetSelectedRow()
        {
            DataGridViewRow dataGridViewRow = null;
            if (this.tagGrid.CurrentCell != null)
            {
                dataGridViewRow = this.tagGrid.CurrentRow;
            }
            else if (this.tagGrid.SelectedRows.Count > 0)
            {
                dataGridViewRow = this.tagGrid.SelectedRows[0];
            }
            return dataGridViewRow;
        }

        /// <summary>
        /// Paints the 1-based row number centred in the row header using the form's font; for
        /// example, RowIndex 0 shows "1". The rectangle starts at the row's left edge and is
        /// RowHeadersWidth wide.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRowNumber(object c, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGridView = c as DataGridView;
            string text = (e.RowIndex + 1).ToString();
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Rectangle rectangle = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(text, this.Font, SystemBrushes.ControlText, rectangle, stringFormat);
        }

        /// <summary>
        /// Opens the antenna detail dialog for a clicked antenna column, except while the reader is
        /// in the Read state. Columns antennaPower+1 to antennaPower+16 map to antennas 1 to 16;
        /// with antennaPower at 10, column 13 gives antenna 3. The dialog opens only when
        /// GetAntennaTags returns at least one tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAntennaDetail(object c, DataGridViewCellMouseEventArgs e)
        {
            if (this.readerState == MainForm.eReaderState.Read)
            {
                return;
            }
            if (e.ColumnIndex <= this.antennaPower || e.ColumnIndex > this.antennaPower + 16)
            {
                return;
            }
            int num = e.ColumnIndex - this.antennaPower;
            Dictionary<string, TagRow> dictionary = this.GetAntennaTags(num);
            if (dictionary == null || dictionary.Count <= 0)
            {
                return;
            }
            new FrmAntHubDetail(num, dictionary).ShowDialog();
        }

        /// <summary>
        /// In the column named "Selected", the displayed value is replaced by the Selected resource
        /// image on every formatting pass; other columns keep their values. Errors, such as a
        /// column index with no column, are swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormatCellValue(object c, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.tagGrid.Columns[e.ColumnIndex].Name.Equals("Selected"))
                {
                    e.Value = DrataVel.Reader.Demo.Properties.Resources.Selected;
                }
            }
            catch
            {
            }
        }

    }
}

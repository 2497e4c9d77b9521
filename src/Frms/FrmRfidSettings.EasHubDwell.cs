/*
 * Edits three groups of reader settings on the RFID settings dialog and exchanges them with the
 * connected reader through synchronous messages on clientConn. The first group is a list of EAS
 * match rules, shown as nodes under the first root of nwRfidSettings and edited through per-node
 * context menus. The second is the antenna-hub bit mask for the selected hub, shown as sixteen
 * checkboxes. The third is per-antenna residence times. Each handler builds a request or reads a
 * reply, copies values between the message and the controls, reports the return code through
 * ShowTip, and swallows any exception, so a bad entry or a failed call ends the handler with no
 * tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog
    {
        #region    --权限设置
        /// <summary>
        /// 刷新名单匹配名单
        /// </summary>
        /// <param name="mNode"></param>
        /// <param name="cusMatch"></param>
        public void updateNodeMatch(TreeNode mNode, ParamEasCusMatch cusMatch)
        {
            try
            {
                // The node is cleared first so that refreshing an existing match node replaces its
                // five fields instead of appending a second set.
                mNode.Nodes.Clear();
                // Each field becomes a "Type"-tagged label node with a single child holding the
                // value as text; getParamFromNode reads them back by position, so this order
                // (OrAnd, Area, MatchStart, MatchLen, MatchData) must not change.
                TreeNode mTNode;
                mTNode = new TreeNode();
                mTNode.Text = "OrAnd";
                mTNode.Tag = "Type";
                TreeNode mTreeNode;
                mTreeNode = new TreeNode();
                mTreeNode.Text = ((byte)cusMatch.OrAnd).ToString();
                mTNode.Nodes.Add(mTreeNode);
                mNode.Nodes.Add(mTNode);

                mTNode = new TreeNode();
                mTNode.Text = "Area";
                mTNode.Tag = "Type";
                mTreeNode = new TreeNode();
                mTreeNode.Text = ((byte)cusMatch.Area).ToString();
                mTNode.Nodes.Add(mTreeNode);
                mNode.Nodes.Add(mTNode);

                mTNode = new TreeNode();
                mTNode.Text = "MatchStart";
                mTNode.Tag = "Type";
                mTreeNode = new TreeNode();
                mTreeNode.Text = cusMatch.MatchStart.ToString();
                mTNode.Nodes.Add(mTreeNode);
                mNode.Nodes.Add(mTNode);

                mTNode = new TreeNode();
                mTNode.Text = "MatchLen";
                mTNode.Tag = "Type";
                mTreeNode = new TreeNode();
                mTreeNode.Text = ((byte)cusMatch.MatchLen).ToString();
                mTNode.Nodes.Add(mTreeNode);
                mNode.Nodes.Add(mTNode);

                mTNode = new TreeNode();
                mTNode.Text = "MatchData";
                mTNode.Tag = "Type";
                mTreeNode = new TreeNode();
                mTreeNode.Text = cusMatch.SMatchData.ToString();
                mTNode.Nodes.Add(mTreeNode);
                mNode.Nodes.Add(mTNode);
            }
            catch { }
        }

        /// <summary>
        /// 从节点获取名单
        /// </summary>
        /// <param name="mNode"></param>
        /// <returns></returns>
        public ParamEasCusMatch getParamFromNode(TreeNode mNode)
        {
            ParamEasCusMatch cusMatch = null;
            try
            {
                // Only nodes tagged "Match" are parsed; for any other node, or null, the method
                // returns null without touching the tree.
                if (mNode != null && mNode.Tag != null && mNode.Tag.ToString().Equals("Match"))
                {
                    cusMatch = new ParamEasCusMatch();
                    // Values are read by fixed index: field node i, first child. For example,
                    // child texts "1", "2", "32", "4" and "E200" give OrAnd 1, Area 2, MatchStart
                    // 32, MatchLen 4 and SMatchData "E200". A byte field holding "256" or
                    // non-numeric text makes Parse throw.
                    cusMatch.OrAnd = byte.Parse(mNode.Nodes[0].Nodes[0].Text);
                    cusMatch.Area = byte.Parse(mNode.Nodes[1].Nodes[0].Text);
                    cusMatch.MatchStart = ushort.Parse(mNode.Nodes[2].Nodes[0].Text);
                    cusMatch.MatchLen = byte.Parse(mNode.Nodes[3].Nodes[0].Text);
                    cusMatch.SMatchData = mNode.Nodes[4].Nodes[0].Text;
                    // The byte form of the match data is derived from the hex text here, so the
                    // two forms stay consistent for whatever the caller sends.
                    cusMatch.BMatchData = Util.ConvertHexStringToByteArray(cusMatch.SMatchData);
                }
            }
            catch { }
            // A Parse that throws after the object is created still leaves cusMatch assigned, so
            // the caller gets a partly filled match. Null is returned only when the node is not a
            // Match node.
            return cusMatch;
        }
        /// <summary>
        /// 权限设置列表增加右键菜单
        /// </summary>
        /// <param name="tn"></param>
        public void init_Show_ContextMenu(TreeNode tn)
        {
            if (tn == null)
            {
                return;
            }
            // A fresh menu is assigned on every call, so calling it again on the same node
            // replaces the earlier menu rather than adding buttons to it.
            tn.ContextMenuStrip = new ContextMenuStrip();
            if (tn.Tag != null)
            {
                // An "add" node gets an "add match" button, a "Match" node gets refresh and delete
                // buttons, and a node with any other tag gets an empty menu.
                if (tn.Tag.ToString().Equals("add"))
                {
                    ToolStripButton tsbAdd = new ToolStripButton();
                    tsbAdd.Width = 80;
                    tsbAdd.Text = "添加匹配";
                    tsbAdd.Click += delegate (Object obj, EventArgs e)
                    {
                        // A new match node is tagged "Match" so that getParamFromNode,
                        // SaveEasCusToDevice and the context menu recognise it. It is filled from
                        // a default ParamEasCusMatch.
                        TreeNode mNode = new TreeNode();
                        mNode.Text = "Match";
                        mNode.Tag = "Match";
                        updateNodeMatch(mNode, new ParamEasCusMatch());
                        tn.Nodes.Add(mNode);
                        // Expanding the whole tree makes the new field nodes visible for editing.
                        nwRfidSettings.ExpandAll();
                    };
                    tn.ContextMenuStrip.Items.Add(tsbAdd);
                }
                else if (tn.Tag.ToString().Equals("Match"))
                {
                    ToolStripButton tsbUpdate = new ToolStripButton();
                    tsbUpdate.Width = 80;
                    tsbUpdate.Text = "刷新匹配";
                    tsbUpdate.Click += delegate (Object obj, EventArgs e)
                    {
                        // Re-reading the node and rebuilding it normalises the edited text; if
                        // parsing fails, getParamFromNode returns null and the node is left as
                        // edited.
                        ParamEasCusMatch cusMatch = getParamFromNode(tn);
                        if (cusMatch != null)
                        {
                            updateNodeMatch(tn, cusMatch);
                        }
                    };
                    tn.ContextMenuStrip.Items.Add(tsbUpdate);

                    ToolStripButton tsbDelete = new ToolStripButton();
                    tsbDelete.Width = 80;
                    tsbDelete.Text = "删除匹配";
                    tsbDelete.Click += delegate (Object obj, EventArgs e)
                    {
                        // Removing the node is enough to drop the rule, because SaveEasCusToDevice
                        // builds its list only from the nodes still under the root.
                        tn.Remove();
                    };
                    tn.ContextMenuStrip.Items.Add(tsbDelete);
                }
            }
        }
        private void LoadEasCusFromDevice(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                {
                    return;
                }
                // SendSynMsg fills RtCode and the reply fields on the same message object, which
                // is why they are read from oMessage right after the call.
                MsgAppGetEasCus oMessage = new MsgAppGetEasCus();
                clientConn.SendSynMsg(oMessage);
                if (oMessage.RtCode == 0)
                {
                    cbCusSwitch.SelectedIndex = oMessage.OnOff;

                    // The device numbers GPOs from 1 and the combo from 0, so GPO 1 selects index
                    // 0; SaveEasCusToDevice adds the 1 back.
                    cbCusGpo.SelectedIndex = oMessage.CusAction.GpoIndex - 1;
                    cbCusMode.SelectedIndex = oMessage.CusAction.Mode;
                    tbCusInterTime.Text = oMessage.CusAction.KeepTime.ToString();

                    // The first root node holds the match list. It is cleared before filling, so
                    // the device's list replaces whatever was being edited.
                    TreeNode rootNode = nwRfidSettings.Nodes[0];
                    rootNode.Nodes.Clear();
                    if (oMessage.LsCusMatch != null && oMessage.LsCusMatch.Count > 0)
                    {
                        foreach (ParamEasCusMatch m in oMessage.LsCusMatch)
                        {
                            TreeNode mNode = new TreeNode();
                            mNode.Text = "Match";
                            mNode.Tag = "Match";
                            updateNodeMatch(mNode, m);
                            rootNode.Nodes.Add(mNode);
                            // Expanding inside the loop runs once per match; the end state is the
                            // same fully expanded root.
                            rootNode.ExpandAll();
                        }
                    }
                    // Success is reported even when the device returned no matches, in which case
                    // the tree is simply left empty.
                    ShowTip(GET_SUCCESS, 2000);
                }
                else
                {
                    ShowTip(GET_FAILURE, 2000);
                }
            }
            catch { }
        }
        private void SaveEasCusToDevice(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                {
                    return;
                }
                // All three combos must have a selection, because their indices are cast straight
                // into the message and a -1 would not fit a byte.
                if (this.cbCusGpo.SelectedIndex < 0 || this.cbCusSwitch.SelectedIndex < 0 || this.cbCusMode.SelectedIndex < 0)
                {
                    ShowTip("未选择操作参数!", 2000);
                    return;
                }
                TreeNode mainNode = nwRfidSettings.Nodes[0];
                MsgAppSetEasCus oMessage = new MsgAppSetEasCus();
                // The switch combo index is sent as the on/off value, mirroring
                // LoadEasCusFromDevice, which sets SelectedIndex from OnOff.
                oMessage.OnOff = (byte)this.cbCusSwitch.SelectedIndex;
                if (mainNode.Nodes == null || mainNode.Nodes.Count <= 0)
                {
                    oMessage.MatchCount = 0x00;
                }
                else
                {
                    // MatchCount starts as the count of all root children and is set to the
                    // number of parsed matches once the list below is built.
                    oMessage.MatchCount = (byte)mainNode.Nodes.Count;
                }
                oMessage.CusAction = new ParamEasCusAction();
                // Adds 1 back to the zero-based combo index, so index 0 is sent as GPO 1.
                oMessage.CusAction.GpoIndex = (byte)(this.cbCusGpo.SelectedIndex + 1);
                oMessage.CusAction.Mode = (byte)this.cbCusMode.SelectedIndex;
                // Text that is empty, non-numeric or above 65535 makes Parse throw, so nothing is
                // sent and no tip appears.
                oMessage.CusAction.KeepTime = ushort.Parse(this.tbCusInterTime.Text.Trim());
                if (mainNode.Nodes.Count > 0)
                {
                    oMessage.LsCusMatch = new List<ParamEasCusMatch>();
                    foreach (TreeNode tn in mainNode.Nodes)
                    {
                        // Children without the "Match" tag are skipped, and so are nodes that
                        // yield null. A node whose fields fail to parse can still come back as a
                        // partly filled object and be added.
                        if (tn.Tag != null && tn.Tag.ToString().Equals("Match"))
                        {
                            ParamEasCusMatch m = getParamFromNode(tn);
                            if (m != null)
                            {
                                oMessage.LsCusMatch.Add(m);
                            }
                        }
                    }
                    // The cast to byte wraps past 255, so a list of 256 matches would be announced
                    // as 0.
                    oMessage.MatchCount = (byte)oMessage.LsCusMatch.Count;
                }
                // When the root has no children, LsCusMatch is not assigned here and MatchCount
                // stays 0.
                clientConn.SendSynMsg(oMessage);
                if (oMessage.RtCode == 0)
                {
                    ShowTip(SET_SUCCESS, 2000);
                }
                else
                {
                    ShowTip(SET_FAILURE, 2000);
                }
            }
            catch { }
        }
        #endregion
        #region ---天线天线配置
        private void SetAntennaHub(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                {
                    return;
                }
                if (this.cbAntConnectSerial.SelectedIndex < 0)
                {
                    ShowTip("请先选择集线器编号", 2000);
                    return;
                }
                MsgBaseSetAntennaHub mMessage = new MsgBaseSetAntennaHub();
                mMessage.DicHub = new Dictionary<byte, ushort>();
                // The request carries one entry keyed by hub number, where hub 1 is combo index 0,
                // and its value is the 16-bit mask assembled from the checkboxes.
                mMessage.DicHub.Add((byte)(this.cbAntConnectSerial.SelectedIndex + 1), ReadAntennaHubBits());
                clientConn.SendSynMsg(mMessage);
                if (mMessage.RtCode == 0)
                {
                    ShowTip(SET_SUCCESS, 2000);
                }
                else
                {
                    // On failure the device's own message text is shown instead of the generic
                    // failure tip.
                    ShowTip(mMessage.RtMsg, 2000);
                }

            }
            catch { }
        }

        private void GetAntennaHub(object sender, EventArgs e)
        {
            try
            {
                if (clientConn == null)
                {
                    return;
                }

                if (this.cbAntConnectSerial.SelectedIndex < 0)
                {
                    ShowTip("请先选择集线器编号", 2000);
                    return;
                }

                MsgBaseGetAntennaHub mMsgHub = new MsgBaseGetAntennaHub();
                // The 1000 passed with the message is forwarded to SendSynMsg with the request.
                clientConn.SendSynMsg(mMsgHub, 1000);
                // The reply can describe several hubs, and only the entry for the selected hub
                // number is shown. If that hub is missing or the call fails, the checkboxes keep
                // their old state and no tip appears.
                byte tHubId = (byte)(this.cbAntConnectSerial.SelectedIndex + 1);
                if (mMsgHub.RtCode == 0 && mMsgHub.DicHub != null && mMsgHub.DicHub.ContainsKey(tHubId))
                {
                    ushort mVlue = mMsgHub.DicHub[tHubId];
                    ShowAntennaHubBits(mVlue);
                    ShowTip(GET_SUCCESS, 2000);
                }
            }
            catch { }
        }

        private void RefreshAntennaHub(object sender, EventArgs e)
        {
            // Reuses the read path; the null sender and arguments are never inspected by
            // GetAntennaHub.
            GetAntennaHub(null, null);
        }

        private void ShowAntennaHubBits(ushort mValue)
        {
            try
            {
                // Util.ConvertIntToBitArray yields 16 flags that are copied and reversed before
                // being assigned to the boxes.
                bool[] mValueArr = new bool[16];
                Util.ConvertIntToBitArray((uint)mValue, 16).CopyTo(mValueArr, 0);
                Array.Reverse(mValueArr);
                // Slot i drives one checkbox. Slots 6 and 7 go to X8 and X7, and slots 11 to 15 go
                // to X16 down to X12. ReadAntennaHubBits lists the boxes in exactly this order, so
                // each bit position maps to the same box in both directions.
                checkBoxX1.Checked = mValueArr[0];
                checkBoxX2.Checked = mValueArr[1];
                checkBoxX3.Checked = mValueArr[2];
                checkBoxX4.Checked = mValueArr[3];
                checkBoxX5.Checked = mValueArr[4];
                checkBoxX6.Checked = mValueArr[5];
                checkBoxX8.Checked = mValueArr[6];
                checkBoxX7.Checked = mValueArr[7];
                checkBoxX9.Checked = mValueArr[8];
                checkBoxX10.Checked = mValueArr[9];
                checkBoxX11.Checked = mValueArr[10];
                checkBoxX16.Checked = mValueArr[11];
                checkBoxX15.Checked = mValueArr[12];
                checkBoxX14.Checked = mValueArr[13];
                checkBoxX13.Checked = mValueArr[14];
                checkBoxX12.Checked = mValueArr[15];
            }
            catch { }
        }
        /// <summary>
        /// 获取集线器配置
        /// </summary>
        /// <returns></returns>
        private ushort ReadAntennaHubBits()
        {
            // If any conversion below throws, the catch leaves mValue at 0, so SetAntennaHub would
            // send an all-clear mask.
            ushort mValue = 0;
            try
            {
                // The box order here must match the assignments in ShowAntennaHubBits, including
                // X8 before X7 and X16 down to X12 at the end.
                bool[] mValueArr = new bool[] { checkBoxX1.Checked, checkBoxX2.Checked, checkBoxX3.Checked, checkBoxX4.Checked, checkBoxX5.Checked, checkBoxX6.Checked, checkBoxX8.Checked, checkBoxX7.Checked, checkBoxX9.Checked, checkBoxX10.Checked, checkBoxX11.Checked, checkBoxX16.Checked, checkBoxX15.Checked, checkBoxX14.Checked, checkBoxX13.Checked, checkBoxX12.Checked };
                // The list is reversed before packing, which undoes the reversal done when the
                // value is displayed.
                Array.Reverse(mValueArr);
                BitArray tValueArr = Util.ConvertByteArrayToBitArray(Util.ConvertBitArrayToByteArray(mValueArr));
                int tPosition = 0;
                // The packed flags are read back as one 16-bit value starting at bit position 0;
                // tPosition is passed by ref because CalculateVal takes it that way.
                mValue = (ushort)Util.CalculateVal(ref tValueArr, ref tPosition, 16);
            }
            catch { }
            return mValue;

        }
        //选择所有天线
        private void SyncAntennaCheckBoxes(object sender, EventArgs e)
        {
            try
            {
                // Only direct children of groupPanel20 are visited, and disabled boxes keep their
                // state, so antennas that are unavailable are not toggled by the select-all box.
                foreach (Control c in groupPanel20.Controls)
                {
                    CheckBoxX mCheck = c as CheckBoxX;
                    if (mCheck != null && mCheck.Enabled)
                    {
                        mCheck.Checked = cbAntAll.Checked;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region --- 天线驻留时间
        private void SetResidenceTime(object sender, EventArgs e)
        {
            try
            {
                MsgBaseSetResidenceTime mMessage = new MsgBaseSetResidenceTime();
                mMessage.DicAntTime = new Dictionary<byte, ushort>();
                // Only antennas whose checkbox is ticked are sent, keyed 1 to 16. If any ticked
                // box has text that is not a valid ushort, Parse throws and the whole request is
                // abandoned silently.
                if (cbAntRTimeCheck1.Checked)
                {
                    mMessage.DicAntTime.Add(1, ushort.Parse(tbAntRTimeValue1.Text.Trim()));
                }
                if (cbAntRTimeCheck2.Checked)
                {
                    mMessage.DicAntTime.Add(2, ushort.Parse(tbAntRTimeValue2.Text.Trim()));
                }
                if (cbAntRTimeCheck3.Checked)
                {
                    mMessage.DicAntTime.Add(3, ushort.Parse(tbAntRTimeValue3.Text.Trim()));
                }
                if (cbAntRTimeCheck4.Checked)
                {
                    mMessage.DicAntTime.Add(4, ushort.Parse(tbAntRTimeValue4.Text.Trim()));
                }
                if (cbAntRTimeCheck5.Checked)
                {
                    mMessage.DicAntTime.Add(5, ushort.Parse(tbAntRTimeValue5.Text.Trim()));
                }
                if (cbAntRTimeCheck6.Checked)
                {
                    mMessage.DicAntTime.Add(6, ushort.Parse(tbAntRTimeValue6.Text.Trim()));
                }
                if (cbAntRTimeCheck7.Checked)
                {
                    mMessage.DicAntTime.Add(7, ushort.Parse(tbAntRTimeValue7.Text.Trim()));
                }
                if (cbAntRTimeCheck8.Checked)
                {
                    mMessage.DicAntTime.Add(8, ushort.Parse(tbAntRTimeValue8.Text.Trim()));
                }
                if (cbAntRTimeCheck9.Checked)
                {
                    mMessage.DicAntTime.Add(9, ushort.Parse(tbAntRTimeValue9.Text.Trim()));
                }
                if (cbAntRTimeCheck10.Checked)
                {
                    mMessage.DicAntTime.Add(10, ushort.Parse(tbAntRTimeValue10.Text.Trim()));
                }
                if (cbAntRTimeCheck11.Checked)
                {
                    mMessage.DicAntTime.Add(11, ushort.Parse(tbAntRTimeValue11.Text.Trim()));
                }
                if (cbAntRTimeCheck12.Checked)
                {
                    mMessage.DicAntTime.Add(12, ushort.Parse(tbAntRTimeValue12.Text.Trim()));
                }
                if (cbAntRTimeCheck13.Checked)
                {
                    mMessage.DicAntTime.Add(13, ushort.Parse(tbAntRTimeValue13.Text.Trim()));
                }
                if (cbAntRTimeCheck14.Checked)
                {
                    mMessage.DicAntTime.Add(14, ushort.Parse(tbAntRTimeValue14.Text.Trim()));
                }
                if (cbAntRTimeCheck15.Checked)
                {
                    mMessage.DicAntTime.Add(15, ushort.Parse(tbAntRTimeValue15.Text.Trim()));
                }
                if (cbAntRTimeCheck16.Checked)
                {
                    mMessage.DicAntTime.Add(16, ushort.Parse(tbAntRTimeValue16.Text.Trim()));
                }
                if (mMessage.DicAntTime.Count > 0)
                {
                    // IsPersistence is set to 0 only when the persistence box is unticked;
                    // otherwise the message keeps the value it was created with.
                    if (!this.persistenceCheck.Checked)
                    {
                        mMessage.IsPersistence = 0;
                    }
                    clientConn.SendSynMsg(mMessage);
                    if (mMessage.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(SET_FAILURE, 2000);
                    }
                }
                else
                {
                    // With no antenna ticked nothing is sent, and the failure tip is shown to
                    // signal the empty selection.
                    ShowTip(SET_FAILURE, 2000);
                }
            }
            catch { }
        }

        private void GetResidenceTime(object sender, EventArgs e)
        {
            try
            {
                MsgBaseGetResidenceTime mMsg = new MsgBaseGetResidenceTime();
                clientConn.SendSynMsg(mMsg);
                // A failed call, a null dictionary or an empty reply are all reported as a
                // failure, and no text box is changed.
                if (mMsg.RtCode == 0 && mMsg.DicAntTime != null && mMsg.DicAntTime.Count > 0)
                {
                    foreach (KeyValuePair<byte, ushort> k in mMsg.DicAntTime)
                    {
                        // Antenna keys outside 1 to 16 fall through the switch and are ignored.
                        // Text boxes for antennas the reply leaves out keep their previous text,
                        // and the tick boxes are not changed.
                        switch (k.Key)
                        {
                            case 1:
                                this.tbAntRTimeValue1.Text = k.Value.ToString();
                                break;
                            case 2:
                                this.tbAntRTimeValue2.Text = k.Value.ToString();
                                break;
                            case 3:
                                this.tbAntRTimeValue3.Text = k.Value.ToString();
                                break;
                            case 4:
                                this.tbAntRTimeValue4.Text = k.Value.ToString();
                                break;
                            case 5:
                                this.tbAntRTimeValue5.Text = k.Value.ToString();
                                break;
                            case 6:
                                this.tbAntRTimeValue6.Text = k.Value.ToString();
                                break;
                            case 7:
                                this.tbAntRTimeValue7.Text = k.Value.ToString();
                                break;
                            case 8:
                                this.tbAntRTimeValue8.Text = k.Value.ToString();
                                break;
                            case 9:
                                this.tbAntRTimeValue9.Text = k.Value.ToString();
                                break;
                            case 10:
                                this.tbAntRTimeValue10.Text = k.Value.ToString();
                                break;
                            case 11:
                                this.tbAntRTimeValue11.Text = k.Value.ToString();
                                break;
                            case 12:
                                this.tbAntRTimeValue12.Text = k.Value.ToString();
                                break;
                            case 13:
                                this.tbAntRTimeValue13.Text = k.Value.ToString();
                                break;
                            case 14:
                                this.tbAntRTimeValue14.Text = k.Value.ToString();
                                break;
                            case 15:
                                this.tbAntRTimeValue15.Text = k.Value.ToString();
                                break;
                            case 16:
                                this.tbAntRTimeValue16.Text = k.Value.ToString();
                                break;
                        }
                    }
                    ShowTip(GET_SUCCESS, 2000);
                }
                else
                {
                    ShowTip(GET_FAILURE, 2000);
                }
            }
            catch { }
        }

        private void OnPresetLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // Each known link sets the baud, session, Q and inventory-flag combos to a fixed set
            // of indices and then applies them through ApplyBasebandSettings, so the indices
            // depend on the item order of those combos. A link with any other HRef does nothing
            // and leaves the tooltip open.
            if (e.HRef.Equals("rfm"))
            {
                baseSpeedCombo.SelectedIndex = 1;
                sessionCombo.SelectedIndex = 0;
                qValueCombo.SelectedIndex = 4;
                inventoryFlagCombo.SelectedIndex = 2;
                // The handler is called directly with null arguments, so it must not rely on
                // sender or event data.
                ApplyBasebandSettings(null, null);
                superTooltip1.HideTooltip();
            }
            else if (e.HRef.Equals("fcc"))
            {
                baseSpeedCombo.SelectedIndex = 1;
                sessionCombo.SelectedIndex = 2;
                qValueCombo.SelectedIndex = 4;
                inventoryFlagCombo.SelectedIndex = 0;
                ApplyBasebandSettings(null, null);
                superTooltip1.HideTooltip();
            }
            else if (e.HRef.Equals("ukung"))
            {
                baseSpeedCombo.SelectedIndex = 3;
                sessionCombo.SelectedIndex = 0;
                qValueCombo.SelectedIndex = 0;
                inventoryFlagCombo.SelectedIndex = 2;
                ApplyBasebandSettings(null, null);
                superTooltip1.HideTooltip();
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The image list is disposed only on explicit disposal and only if it was created,
            // before the base dialog releases its own resources.
            if (disposing && (ImageListOption != null))
            {
                ImageListOption.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Reads and writes the reader's radio settings through clientConn: per-antenna power for antennas
 * 1 to 32, tag repeat count and RSSI threshold, antenna and frequency residence times, two sets of
 * baseband parameters, and three report on/off flags. Each handler that talks to the reader builds
 * a message object, fills it from the form's controls, and passes it to clientConn.SendSynMsg. It
 * then reads RtCode from the same object, where 0 means success, and either fills controls from
 * the reply or shows a tip. RefreshAntennaPower first asks for the reader's capabilities, uses
 * each control's numeric Tag to enable only the antennas the reader has, and then reloads the
 * powers through FrmRfidSettings_Shown. The setters for power, tag log and residence time share
 * swPositive, which turns off IsPersistence when it is unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;


namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog
    {
        //功率
        private void FrmRfidSettings_Shown(object sender, EventArgs e)
        {
            // The empty catch hides every failure here, including a failed send or a combo
            // rejecting an index. Combos assigned before an exception keep their new values, and
            // the rest keep their old ones.
            try
            {
                if (clientConn != null)
                {
                    MsgBaseGetPower msg = new MsgBaseGetPower();

                    // Index 0 of CbxPowerPriority leaves Flag at the message's default. Any higher
                    // index n sends n - 1, so index 2 sends Flag 1. btnSetPower_Click sends the
                    // index without subtracting one.
                    if (CbxPowerPriority.SelectedIndex > 0)
                    {
                        msg.Flag = (byte) (CbxPowerPriority.SelectedIndex - 1);
                    }

                    // RtCode and DicPower are read from the same msg object right after this call,
                    // so the call is expected to fill them in before it returns.
                    clientConn.SendSynMsg(msg);
                    // A reply with RtCode 0 but no dictionary is handled like an error code and
                    // shows the same generic failure tip.
                    if ((msg.RtCode == 0)&&(msg.DicPower != null))
                    {
                        //（1-16天线；17-32天线）

                        foreach (KeyValuePair<byte, byte> keyValue in msg.DicPower )
                        {
                            // The key selects the antenna combo by number, and the byte value is
                            // used directly as SelectedIndex. Combo item i therefore stands for
                            // power value i, and the setter relies on this by sending
                            // SelectedIndex back as the power. For example, entry {3, 20} selects
                            // item 20 of cmbAnt3. Keys outside 1 to 32 match no case and are
                            // ignored.
                            switch (keyValue.Key )
                            {
                                case 1:
                                    cmbAnt1.SelectedIndex = keyValue.Value;
                                    break;
                                case 2:
                                    cmbAnt2.SelectedIndex = keyValue.Value;
                                    break;
                                case 3:
                                    cmbAnt3.SelectedIndex = keyValue.Value;
                                    break;
                                case 4:
                                    cmbAnt4.SelectedIndex = keyValue.Value;
                                    break;
                                case 5:
                                    cmbAnt5.SelectedIndex = keyValue.Value;
                                    break;
                                case 6:
                                    cmbAnt6.SelectedIndex = keyValue.Value;
                                    break;
                                case 7:
                                    cmbAnt7.SelectedIndex = keyValue.Value;
                                    break;

                                case 8:
                                    cmbAnt8.SelectedIndex = keyValue.Value;
                                    break;
                                case 9:
                                    cmbAnt9.SelectedIndex = keyValue.Value;
                                    break;
                                case 10:
                                    cmbAnt10.SelectedIndex = keyValue.Value;
                                    break;
                                case 11:
                                    cmbAnt11.SelectedIndex = keyValue.Value;
                                    break;
                                case 12:
                                    cmbAnt12.SelectedIndex = keyValue.Value;
                                    break;
                                case 13:
                                    cmbAnt13.SelectedIndex = keyValue.Value;
                                    break;
                                case 14:
                                    cmbAnt14.SelectedIndex = keyValue.Value;
                                    break;

                                case 15:
                                    cmbAnt15.SelectedIndex = keyValue.Value;
                                    break;
                                case 16:
                                    cmbAnt16.SelectedIndex = keyValue.Value;
                                    break;
                                case 17:
                                    cmbAnt17.SelectedIndex = keyValue.Value;
                                    break;
                                case 18:
                                    cmbAnt18.SelectedIndex = keyValue.Value;
                                    break;
                                case 19:
                                    cmbAnt19.SelectedIndex = keyValue.Value;
                                    break;
                                case 20:
                                    cmbAnt20.SelectedIndex = keyValue.Value;
                                    break;
                                case 21:
                                    cmbAnt21.SelectedIndex = keyValue.Value;
                                    break;

                                case 22:
                                    cmbAnt22.SelectedIndex = keyValue.Value;
                                    break;
                                case 23:
                                    cmbAnt23.SelectedIndex = keyValue.Value;
                                    break;
                                case 24:
                                    cmbAnt24.SelectedIndex = keyValue.Value;
                                    break;
                                case 25:
                                    cmbAnt25.SelectedIndex = keyValue.Value;
                                    break;
                                case 26:
                                    cmbAnt26.SelectedIndex = keyValue.Value;
                                    break;
                                case 27:
                                    cmbAnt27.SelectedIndex = keyValue.Value;
                                    break;
                                case 28:
                                    cmbAnt28.SelectedIndex = keyValue.Value;
                                    break;

                                case 29:
                                    cmbAnt29.SelectedIndex = keyValue.Value;
                                    break;
                                case 30:
                                    cmbAnt30.SelectedIndex = keyValue.Value;
                                    break;
                                case 31:
                                    cmbAnt31.SelectedIndex = keyValue.Value;
                                    break;
                                case 32:
                                    cmbAnt32.SelectedIndex = keyValue.Value;
                                    break;
                            }
                        }


                    }
                    else
                    {
                        //失败
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only antennas whose check box is ticked are put into the dictionary. If none are ticked,
        /// the message is still sent with an empty dictionary.
        /// </summary>
        private void btnSetPower_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseSetPower msg = new MsgBaseSetPower();
                    // A new dictionary is made on each click, and each key from 1 to 32 is added
                    // at most once, so Add never meets a duplicate key here.
                    msg.DicPower = new Dictionary<byte, byte>();

                    //（1-16天线；17-32天线）
                    if (chkAnt1.Checked)
                    {
                        // If a combo has no selection, SelectedIndex is -1. In the default
                        // unchecked context the byte cast turns this into 255, which is sent as
                        // that antenna's power.
                        msg.DicPower.Add(1, (byte)cmbAnt1.SelectedIndex);
                    }
                    if (chkAnt2.Checked)
                    {
                        msg.DicPower.Add(2, (byte)cmbAnt2.SelectedIndex);
                    }
                    if (chkAnt3.Checked)
                    {
                        msg.DicPower.Add(3, (byte)cmbAnt3.SelectedIndex);
                    }
                    if (chkAnt4.Checked)
                    {
                        msg.DicPower.Add(4, (byte)cmbAnt4.SelectedIndex);
                    }
                    if (chkAnt5.Checked)
                    {
                        msg.DicPower.Add(5, (byte)cmbAnt5.SelectedIndex);
                    }
                    if (chkAnt6.Checked)
                    {
                        msg.DicPower.Add(6, (byte)cmbAnt6.SelectedIndex);
                    }
                    if (chkAnt7.Checked)
                    {
                        msg.DicPower.Add(7, (byte)cmbAnt7.SelectedIndex);
                    }
                    if (chkAnt8.Checked)
                    {
                        msg.DicPower.Add(8, (byte)cmbAnt8.SelectedIndex);
                    }
                    if (chkAnt9.Checked)
                    {
                        msg.DicPower.Add(9, (byte)cmbAnt9.SelectedIndex);
                    }
                    if (chkAnt10.Checked)
                    {
                        msg.DicPower.Add(10, (byte)cmbAnt10.SelectedIndex);
                    }
                    if (chkAnt11.Checked)
                    {
                        msg.DicPower.Add(11, (byte)cmbAnt11.SelectedIndex);
                    }
                    if (chkAnt12.Checked)
                    {
                        msg.DicPower.Add(12, (byte)cmbAnt12.SelectedIndex);
                    }
                    if (chkAnt13.Checked)
                    {
                        msg.DicPower.Add(13, (byte)cmbAnt13.SelectedIndex);
                    }
                    if (chkAnt14.Checked)
                    {
                        msg.DicPower.Add(14, (byte)cmbAnt14.SelectedIndex);
                    }
                    if (chkAnt15.Checked)
                    {
                        msg.DicPower.Add(15, (byte)cmbAnt15.SelectedIndex);
                    }
                    if (chkAnt16.Checked)
                    {
                        msg.DicPower.Add(16, (byte)cmbAnt16.SelectedIndex);
                    }
                    if (chkAnt17.Checked)
                    {
                        msg.DicPower.Add(17, (byte)cmbAnt17.SelectedIndex);
                    }
                    if (chkAnt18.Checked)
                    {
                        msg.DicPower.Add(18, (byte)cmbAnt18.SelectedIndex);
                    }
                    if (chkAnt19.Checked)
                    {
                        msg.DicPower.Add(19, (byte)cmbAnt19.SelectedIndex);
                    }
                    if (chkAnt20.Checked)
                    {
                        msg.DicPower.Add(20, (byte)cmbAnt20.SelectedIndex);
                    }
                    if (chkAnt21.Checked)
                    {
                        msg.DicPower.Add(21, (byte)cmbAnt21.SelectedIndex);
                    }
                    if (chkAnt22.Checked)
                    {
                        msg.DicPower.Add(22, (byte)cmbAnt22.SelectedIndex);
                    }
                    if (chkAnt23.Checked)
                    {
                        msg.DicPower.Add(23, (byte)cmbAnt23.SelectedIndex);
                    }
                    if (chkAnt24.Checked)
                    {
                        msg.DicPower.Add(24, (byte)cmbAnt24.SelectedIndex);
                    }
                    if (chkAnt25.Checked)
                    {
                        msg.DicPower.Add(25, (byte)cmbAnt25.SelectedIndex);
                    }
                    if (chkAnt26.Checked)
                    {
                        msg.DicPower.Add(26, (byte)cmbAnt26.SelectedIndex);
                    }
                    if (chkAnt27.Checked)
                    {
                        msg.DicPower.Add(27, (byte)cmbAnt27.SelectedIndex);
                    }
                    if (chkAnt28.Checked)
                    {
                        msg.DicPower.Add(28, (byte)cmbAnt28.SelectedIndex);
                    }
                    if (chkAnt29.Checked)
                    {
                        msg.DicPower.Add(29, (byte)cmbAnt29.SelectedIndex);
                    }
                    if (chkAnt30.Checked)
                    {
                        msg.DicPower.Add(30, (byte)cmbAnt30.SelectedIndex);
                    }
                    if (chkAnt31.Checked)
                    {
                        msg.DicPower.Add(31, (byte)cmbAnt31.SelectedIndex);
                    }
                    if (chkAnt32.Checked)
                    {
                        msg.DicPower.Add(32, (byte)cmbAnt32.SelectedIndex);
                    }

                    //掉电保护
                    if (!swPositive.Checked)
                    {
                        // IsPersistence is written only when the switch is off. When the switch is
                        // on, the message keeps its own default.
                        msg.IsPersistence = 0;
                    }

                    if (CbxPowerPriority.SelectedIndex > 0)
                    {
                        // This sends the selected index unchanged. Index 0 leaves Flag at its
                        // default, so index 1 sends 1 and index 2 sends 2.
                        msg.Flag = (byte) CbxPowerPriority.SelectedIndex;
                    }

                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        // On failure the reader's own RtMsg text is shown instead of a generic
                        // message.
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables or disables each antenna control from the reader's AntennaCount. A control's Tag
        /// holds its zero-based antenna index as text. Only direct children of tbcSetting are
        /// visited, not controls nested inside them.
        /// </summary>
        private void RefreshAntennaPower(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseGetCapabilities msgGetCapabilities = new MsgBaseGetCapabilities();

                    clientConn.SendSynMsg(msgGetCapabilities);
                    if (msgGetCapabilities.RtCode == 0)
                    {
                        foreach (object obj in tbcSetting.Controls)
                        {
                            ComboBoxEx cmb = obj as ComboBoxEx;
                            if (cmb != null)
                            {
                                // The combo tagged "chkCT" is skipped because it is not an antenna
                                // power combo. A combo with a null Tag, or a Tag that is not a
                                // number, throws here. That ends the loop and also skips the
                                // reload at the end, because both share one try.
                                if (!cmb.Tag.Equals("chkCT"))
                                {
                                    // With AntennaCount 4, Tags "0" to "3" pass the test. Tag "4",
                                    // which belongs to the fifth antenna, fails it and its combo
                                    // is disabled.
                                    if (int.Parse(cmb.Tag.ToString()) < msgGetCapabilities.AntennaCount)
                                    {
                                        // Enabled combos are set up again with the reader's
                                        // reported minimum and maximum power before the reload
                                        // selects their current values.
                                        cmb.Enabled = true;

                                        //初始化控件范围
                                        InitPowerCombo(cmb, msgGetCapabilities.MinPower, msgGetCapabilities.MaxPower);
                                    }
                                    else
                                    {
                                        // A disabled combo keeps its items and selection. Because
                                        // its check box is also cleared below, the power setter
                                        // leaves it out.
                                        cmb.Enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                CheckBoxX checkbox = obj as CheckBoxX;
                                if (checkbox != null)
                                {
                                    if (int.Parse(checkbox.Tag.ToString()) < msgGetCapabilities.AntennaCount)
                                    {
                                        checkbox.Enabled = true;
                                    }
                                    else
                                    {
                                        // The check box is cleared before it is disabled, so
                                        // btnSetPower_Click never sends power for an antenna the
                                        // reader does not report.
                                        checkbox.Checked = false;
                                        checkbox.Enabled = false;
                                    }
                                }
                            }
                        }
                    }

                    // The reload runs even when the capability query failed, so the power read
                    // still happens with whatever controls are enabled at that point. The null
                    // arguments are harmless because FrmRfidSettings_Shown does not use sender or
                    // e.
                    FrmRfidSettings_Shown(null, null);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        ///  全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAllAnt_CheckedChanged(object sender, EventArgs e)
        {
            // Only enabled check boxes follow the select-all box, so antennas beyond AntennaCount
            // stay unchecked and out of the power message.
            try
            {
                foreach (object obj in tbcSetting.Controls)
                {
                    CheckBoxX cb = obj as CheckBoxX;
                    if (cb != null)
                    {
                        if (cb.Enabled)
                        {
                            cb.Checked = chkAllAnt.Checked;
                        }
                    }
                }
            }
            catch
            {
            }
        }


        private void cmbAllAnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The shared power combo changes the others only while select-all is ticked.
                // Otherwise each antenna keeps its own choice.
                if (!chkAllAnt.Checked)
                {
                    return;
                }

                foreach (object obj in tbcSetting.Controls)
                {
                    ComboBoxEx cmb = obj as ComboBoxEx;
                    if (cmb != null)
                    {
                        // Disabled combos and the "chkCT" combo are left alone. Because of
                        // short-circuiting, the Tag of a disabled combo is never read.
                        if (cmb.Enabled && !cmb.Tag.Equals("chkCT"))
                        {
                            // The index is copied, not the text, so this relies on all power
                            // combos holding the same item list in the same order.
                            cmb.SelectedIndex = cmbAllAnt.SelectedIndex;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 标签累计次数和RSSI阈值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetTagLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // The repeat count and RSSI threshold are shown as plain decimal text.
                    // btnLSetVal_Click parses that same text back.
                    MsgBaseGetTagLog msg = new MsgBaseGetTagLog();

                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        txtRepeatedTime.Text = msg.RepeatedTime.ToString();
                        txtRssiThreshold.Text = msg.RssiTV.ToString();
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnLSetVal_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseSetTagLog msg = new MsgBaseSetTagLog();

                    // The parse throws on empty text, on text that is not a number, or on a value
                    // above 65535. For example, "70000" raises an exception that is swallowed, and
                    // nothing is sent. The RSSI threshold below has the byte range 0 to 255.
                    msg.RepeatedTime = ushort.Parse(txtRepeatedTime.Text.Trim());
                    msg.RssiTV = byte.Parse(txtRssiThreshold.Text.Trim());
                    if (!swPositive.Checked)
                    {
                        msg.IsPersistence = 0;
                    }

                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }

                }
            }
            catch
            {
            }
        }

        private void btnGetResidenceTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseGetResidenceTime msg = new MsgBaseGetResidenceTime();

                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        // The reply fields are named AntennaResidence and FrequencyPointResidence.
                        // The setter writes the same two values as AntTime and FrequencyTime on
                        // MsgBaseSetResidenceTime.
                        txtAntTime.Text = msg.AntennaResidence.ToString();
                        txtFrenTime.Text = msg.FrequencyPointResidence.ToString();
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnSetResidenceTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseSetResidenceTime msg = new MsgBaseSetResidenceTime();

                    // Convert.ToUInt16 throws on empty text, on non-numeric text and on values
                    // outside 0 to 65535, such as "-1". Any of these ends the handler silently
                    // before the send.
                    msg.AntTime = Convert.ToUInt16(txtAntTime.Text.Trim());
                    msg.FrequencyTime = Convert.ToUInt16(txtFrenTime.Text.Trim());

                    if (!swPositive.Checked)
                    {
                        msg.IsPersistence = 0;
                    }

                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 国标参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGbGet_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseGetGbBaseband msgbase = new MsgBaseGetGbBaseband();

                    clientConn.SendSynMsg(msgbase);
                    //成功
                    if (msgbase.RtCode == 0)
                    {
                        // Each reply value is used as a combo index, so the items in these combos
                        // must be in value order. A value beyond a combo's item count throws and
                        // leaves the remaining fields unset.
                        cbsGBDR.SelectedIndex = (int)msgbase.RateBit7;
                        cbsGBKK.SelectedIndex = (int)msgbase.RateBit6;
                        cbsGBTH.SelectedIndex = (int)msgbase.RateK;
                        cbsGBFT.SelectedIndex = (int)msgbase.RateReverseCoding;
                        txtGBCIN.Text = msgbase.CIN.ToString();
                        txtGBCCN.Text = msgbase.CCN.ToString();
                        cmbSession.SelectedIndex = (int)msgbase.Session;
                        cmbInventoryFlag.SelectedIndex = (int)msgbase.InventoryFlag;
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置国标参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGbSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseSetGbBaseband msgbase = new MsgBaseSetGbBaseband();

                    // Combo indexes are sent as raw values, which mirrors the getter. No
                    // selection, -1, becomes 255. Unlike the power, tag log and residence setters,
                    // this setter does not look at swPositive.
                    msgbase.RateBit7 = (byte)cbsGBDR.SelectedIndex;
                    msgbase.RateBit6 = (byte)cbsGBKK.SelectedIndex;
                    msgbase.RateK = (byte)cbsGBTH.SelectedIndex;
                    msgbase.RateReverseCoding = (byte)cbsGBFT.SelectedIndex;

                    // byte.Parse allows surrounding whitespace but throws on empty text or on
                    // values above 255. In that case the catch ends the handler and nothing is
                    // sent.
                    msgbase.CIN = byte.Parse(txtGBCIN.Text);
                    msgbase.CCN = byte.Parse(txtGBCCN.Text);
                    msgbase.Session = (byte)cmbSession.SelectedIndex;
                    msgbase.InventoryFlag = (byte)cmbInventoryFlag.SelectedIndex;

                    clientConn.SendSynMsg(msgbase);
                    //成功
                    if (msgbase.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msgbase.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        //国军标
        private void btnGGet_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {

                    // This is the same read as btnGbGet_Click on a different message type, without
                    // a Session field. The results go into the cbsGJ and txtGJ controls.
                    MsgBaseGetGjbBaseband msgbase = new MsgBaseGetGjbBaseband();

                    clientConn.SendSynMsg(msgbase);
                    //成功
                    if (msgbase.RtCode == 0)
                    {
                        cbsGJDR.SelectedIndex = (int)msgbase.RateBit7;
                        cbsGJKK.SelectedIndex = (int)msgbase.RateBit6;
                        cbsGJTH.SelectedIndex = (int)msgbase.RateK;
                        cbsGJFT.SelectedIndex = (int)msgbase.RateReverseCoding;

                        txtGJCIN.Text = msgbase.CIN.ToString();
                        txtGJCCN.Text = msgbase.CCN.ToString();

                        cmbGInventoryFlag.SelectedIndex = (int)msgbase.InventoryFlag;
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnGJSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseSetGjbBaseband msgbase = new MsgBaseSetGjbBaseband();

                    msgbase.RateBit7 = (byte)cbsGJDR.SelectedIndex;
                    msgbase.RateBit6 = (byte)cbsGJKK.SelectedIndex;
                    msgbase.RateK = (byte)cbsGJTH.SelectedIndex;
                    msgbase.RateReverseCoding = (byte)cbsGJFT.SelectedIndex;

                    msgbase.CIN = byte.Parse(txtGJCIN.Text);
                    msgbase.CCN = byte.Parse(txtGJCCN.Text);
                    // Session is not part of this message, so cmbSession has no effect on this
                    // set.
                    msgbase.InventoryFlag = (byte)cmbGInventoryFlag.SelectedIndex;

                    clientConn.SendSynMsg(msgbase);
                    //成功
                    if (msgbase.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msgbase.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        
        private void btngetFlag_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // One message type serves both read and write. RwType 0 asks for the current
                    // flags, and btnSetFlag_Click uses 1 to write them.
                    MsgBaseLogOnOff msg = new MsgBaseLogOnOff();

                    msg.RwType = 0;//0获取 1设置

                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        // Only the value 1 counts as on. Any other byte the reader returns clears
                        // the check box.
                        if (msg.AntChangeOnOff == 1)
                        {
                            chkAntChange.Checked = true;
                        }
                        else
                        {
                            chkAntChange.Checked = false;
                        }

                        if (msg.AntStatusOnOff == 1)
                        {
                            chkAntStatus.Checked = true;
                        }
                        else
                        {
                            chkAntStatus.Checked = false;
                        }

                        if (msg.ModuleTemperature == 1)
                        {
                            chkMoudTemp.Checked = true;
                        }
                        else
                        {
                            chkMoudTemp.Checked = false;
                        }

                        // Unlike the other getters, this one also shows a tip on success.
                        ShowTip(GET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnSetFlag_Click(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgBaseLogOnOff msg = new MsgBaseLogOnOff();
                    msg.RwType = 1;//0获取 1设置

                    // Each check box is sent as exactly 1 or 0, matching the read side, which
                    // treats only 1 as on.
                    msg.AntChangeOnOff = (byte)(chkAntChange.Checked == true ? 1 : 0);
                    msg.AntStatusOnOff = (byte)(chkAntStatus.Checked == true ? 1 : 0);
                    msg.ModuleTemperature = (byte)(chkMoudTemp.Checked == true ? 1 : 0);

                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Refills the power mode list with three entries at indexes 0, 1 and 2, in the order
        /// added. Code that reads SelectedIndex depends on this order.
        /// </summary>
        void InitPowerMode()
        {
            cmbPowerMode.Items.Clear();

            cmbPowerMode.Items.Add(RCL.Val("Auto"));
            cmbPowerMode.Items.Add(RCL.Val("General"));
            cmbPowerMode.Items.Add(RCL.Val("Max"));

            // The change handler is called directly with null arguments, so anything that depends
            // on the mode is brought up to date after the list is refilled. That handler must not
            // use sender or e.
            cmbPowerMode_SelectedIndexChanged(null, null);
        }

    }
}

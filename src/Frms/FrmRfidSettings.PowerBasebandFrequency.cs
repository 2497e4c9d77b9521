/*
 * Reads and writes a reader's radio settings over clientConn: antenna power, tag inventory
 * reporting, residence times, the two baseband profiles, event-log switches, working mode and the
 * frequency point list. Each getter or setter follows the same path. It builds a message object
 * and fills it from the controls when writing. It sends that object with SendSynMsg and then reads
 * RtCode and RtMsg back from the same object to decide between filling controls and showing a tip.
 * Every network handler does nothing when clientConn is null. Setters that consult
 * persistenceCheck clear IsPersistence only when it is unchecked. ItemPointCurser is the shared
 * list of chosen frequency points: the list-editing handlers and LoadFrequency change it,
 * SaveFrequency encodes it, and RefreshSelectedPointsText shows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog
    {
        #region 射频管理_射频功率

        //设置 射频 功率
        private void SaveAntennaPower(object c, EventArgs e)
        {
            // Any exception in the block is swallowed by the empty catch, and no tip appears. This
            // includes an exception from SendSynMsg or from a control.
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetPower();
                    // Only antennas whose check box is ticked get an entry. An unticked antenna is
                    // left out of the message rather than sent as zero. Each antenna number (1 to
                    // 16) is added at most once, so Dictionary.Add never meets a duplicate key
                    // here.
                    msg.DicPower = new Dictionary<byte, byte>();

                    if (rfidPowerCheckBoxPower1.Checked)  //天线1
                    {
                        // The value sent is the combo's item index, not the item text. For
                        // example, antenna 1 ticked with index 20 selected gives the entry {1:
                        // 20}. A combo with no selection (-1) becomes 255 through the unchecked
                        // byte cast.
                        msg.DicPower.Add((byte)1, (byte)(antennaPowerCombo1.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower2.Checked)  //天线2
                    {
                        msg.DicPower.Add((byte)2, (byte)(antennaPowerCombo2.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower3.Checked)  //天线3
                    {
                        msg.DicPower.Add((byte)3, (byte)(antennaPowerCombo3.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower4.Checked)  //天线4
                    {
                        msg.DicPower.Add((byte)4, (byte)(antennaPowerCombo4.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower5.Checked)  //天线5
                    {
                        msg.DicPower.Add((byte)5, (byte)(antennaPowerCombo5.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower6.Checked)  //天线6
                    {
                        msg.DicPower.Add((byte)6, (byte)(antennaPowerCombo6.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower7.Checked)  //天线7
                    {
                        msg.DicPower.Add((byte)7, (byte)(antennaPowerCombo7.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower8.Checked)  //天线8
                    {
                        msg.DicPower.Add((byte)8, (byte)(antennaPowerCombo8.SelectedIndex));
                    }


                    if (rfidPowerCheckBoxPower9.Checked)  //天线9
                    {
                        msg.DicPower.Add((byte)9, (byte)(antennaPowerCombo9.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower10.Checked)  //天线10
                    {
                        msg.DicPower.Add((byte)10, (byte)(antennaPowerCombo10.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower11.Checked)  //天线11
                    {
                        msg.DicPower.Add((byte)11, (byte)(antennaPowerCombo11.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower12.Checked)  //天线12
                    {
                        msg.DicPower.Add((byte)12, (byte)(antennaPowerCombo12.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower13.Checked)  //天线13
                    {
                        msg.DicPower.Add((byte)13, (byte)(antennaPowerCombo13.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower14.Checked)  //天线14
                    {
                        msg.DicPower.Add((byte)14, (byte)(antennaPowerCombo14.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower15.Checked)  //天线15
                    {
                        msg.DicPower.Add((byte)15, (byte)(antennaPowerCombo15.SelectedIndex));
                    }
                    if (rfidPowerCheckBoxPower16.Checked)  //天线16
                    {
                        msg.DicPower.Add((byte)16, (byte)(antennaPowerCombo16.SelectedIndex));
                    }

                    // IsPersistence is only ever set to 0 here. When the box is ticked, the field
                    // keeps whatever default the message type gives it.
                    if (!persistenceCheck.Checked)//是否掉电保存
                    {
                        msg.IsPersistence = 0;
                    }
                    //相位
                    if (powerAntennaCombo.SelectedIndex > 0)
                    {
                        // Flag is assigned only when the combo index is above 0, and the index
                        // itself is sent. Index 2 gives Flag = 2, and index 0 leaves Flag at its
                        // default.
                        msg.Flag = (byte)powerAntennaCombo.SelectedIndex;
                    }

                    // The code reads RtCode and RtMsg from msg right after this call, so the call
                    // must fill them before it returns.
                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        // On failure the reader's own RtMsg text is shown, while the getters in
                        // this file show the fixed GET_FAILURE text instead.
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }

        }



        //获取 射频 功率
        private void LoadCapabilities(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseGetCapabilities();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // Each control's Tag is compared with AntennaCount using "<", so tags
                        // count from zero. With AntennaCount 4, controls tagged "0" to "3" are
                        // enabled and "4" and above are disabled.
                        foreach (Control ctrl in antennaPanel.Controls)
                        {

                            if (ctrl is ComboBoxEx)
                            {
                                var cbbPowerTemp = ctrl as ComboBoxEx;
                                // The combo tagged "RfidPower17" is left untouched by the
                                // per-antenna rule. Its tag is not a number, so int.Parse would
                                // throw on it and the catch would end the whole loop.
                                if (!cbbPowerTemp.Tag.Equals("RfidPower17"))
                                {
                                    if (int.Parse(cbbPowerTemp.Tag.ToString()) < msg.AntennaCount)
                                    {
                                        cbbPowerTemp.Enabled = true;
                                        // Only enabled combos are refilled with the MinPower to
                                        // MaxPower range. Disabled combos keep their previous
                                        // items.
                                        InitPowerCombo(cbbPowerTemp, msg.MinPower, msg.MaxPower);
                                    }
                                    else
                                    {
                                        cbbPowerTemp.Enabled = false;
                                    }
                                }
                            }
                            else if (ctrl is CheckBoxX)
                            {
                                var cbbTemp = ctrl as CheckBoxX;

                                // Check boxes have no exclusion like "RfidPower17", so every
                                // CheckBoxX on antennaPanel needs a numeric Tag. A non-numeric one
                                // would throw, and the catch would skip all remaining controls.
                                if (int.Parse(cbbTemp.Tag.ToString()) < msg.AntennaCount)
                                {
                                    cbbTemp.Enabled = true;
                                }
                                else
                                {

                                    // The box is unchecked before it is disabled. SaveAntennaPower
                                    // reads only Checked, so an antenna beyond the reported count
                                    // can never be sent.
                                    cbbTemp.Checked = false;
                                    cbbTemp.Enabled = false;
                                }
                            }

                        }

                    }

                    // This call runs after the combos have been refilled, so values can be
                    // selected among the new items. It also runs when the capabilities request
                    // failed.
                    ReadPowerSettings(null, null);
                }
            }
            catch
            {
            }

        }

        private void CheckAllAntennas(object c, EventArgs e)
        {
            try
            {
                // Only enabled boxes follow rfidPowerCheckAll. Boxes disabled by LoadCapabilities
                // stay unchecked.
                foreach (Control ctrl in this.antennaPanel.Controls)
                {
                    var cb = ctrl as CheckBoxX;
                    if (cb != null)
                    {
                        if (cb.Enabled == true)
                        {
                            cb.Checked = this.rfidPowerCheckAll.Checked;
                        }
                    }
                }
            }
            catch
            { }
        }

        private void ApplyAntennaPowerToAll(object sender, EventArgs e)
        {
            try
            {
                // Copying one power to every antenna happens only while the check-all box is
                // ticked; otherwise the handler returns at once.
                if (!this.rfidPowerCheckAll.Checked)
                { return; }

                foreach (Control ctrl in this.antennaPanel.Controls)
                {
                    var combo = ctrl as ComboBoxEx;
                    if (combo != null)
                    {
                        if (combo.Enabled == true && !combo.Tag.Equals("RfidPower17"))
                        {
                            // The index is copied, not the value, so every antenna combo must list
                            // the same items in the same order as comboBoxComm. An index past a
                            // combo's item count makes the setter throw, and the catch stops the
                            // loop at that combo.
                            combo.SelectedIndex = this.comboBoxComm.SelectedIndex;
                        }
                    }
                }
            }
            catch { }
        }


        #endregion

        #region 射频管理_标签盘存
        //获取 标签盘存
        private void LoadTagLog(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseGetTagLog();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // Both reader values are shown as plain decimal text, which SaveTagLog
                        // parses back.
                        rfidTextBoxTime.Text = msg.RepeatedTime.ToString();
                        rfidTextBoxUnit.Text = msg.RssiTV.ToString();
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


        private void SaveTagLog(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetTagLog();
                    // RepeatedTime accepts 0 to 65535 and RssiTV accepts 0 to 255. Empty,
                    // non-numeric or out-of-range text, such as "300" for RssiTV, throws during
                    // parsing, so nothing is sent and the catch shows no tip.
                    msg.RepeatedTime = UInt16.Parse(rfidTextBoxTime.Text.Trim());
                    msg.RssiTV = byte.Parse(rfidTextBoxUnit.Text.Trim());
                    if (!persistenceCheck.Checked)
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
        #endregion

        #region 射频管理_ 射频配置

        //获取射频配置
        private void LoadResidenceTime(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseGetResidenceTime();

                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // The two residence times are shown as decimal text, which
                        // SaveResidenceTime parses back into 16-bit values.
                        rfidTextBoxAntTime.Text = msg.AntennaResidence.ToString();
                        rfidTextBoxFreqTime.Text = msg.FrequencyPointResidence.ToString();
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


        //设置射频配置
        private void SaveResidenceTime(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetResidenceTime();
                    // Both times must parse as UInt16 (0 to 65535). Otherwise the handler stops
                    // before sending, with no tip.
                    msg.AntTime = UInt16.Parse(rfidTextBoxAntTime.Text.Trim());
                    msg.FrequencyTime = UInt16.Parse(rfidTextBoxFreqTime.Text.Trim());
                    if (!persistenceCheck.Checked)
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


        #endregion

        #region     射频管理_国标基带
        //获取 国标基带
        private void LoadGbBaseband(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseGetGbBaseband();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // Each reader field is used directly as a combo index, so the combo item
                        // order must match the reader's value order. A value past a combo's item
                        // count throws, which leaves the controls above this point updated and the
                        // later ones unchanged.
                        rfidComboBox4.SelectedIndex = (int)msg.RateBit7;
                        rfidComboBox3.SelectedIndex = (int)msg.RateBit6;
                        rfidComboBox2.SelectedIndex = (int)msg.RateK;
                        rfidComboBox1.SelectedIndex = (int)msg.RateReverseCoding;
                        rfidTextBoxCIN.Text = msg.CIN.ToString();
                        rfidTextBoxCCN.Text = msg.CCN.ToString();
                        rfidComboBoxSession.SelectedIndex = (int)msg.Session;
                        rfidComboBoxInvFlag.SelectedIndex = (int)msg.InventoryFlag;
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


        //设置 国标基带
        private void SaveGbBaseband(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // This setter sends no persistence flag; it never consults persistenceCheck.
                    var msg = new MsgBaseSetGbBaseband();
                    // Each combo index is written back to the same field LoadGbBaseband read it
                    // from, so a load followed by a save with no edits sends the same values.
                    msg.RateBit7 = (byte)rfidComboBox4.SelectedIndex;
                    msg.RateBit6 = (byte)rfidComboBox3.SelectedIndex;
                    msg.RateK = (byte)rfidComboBox2.SelectedIndex;
                    msg.RateReverseCoding = (byte)rfidComboBox1.SelectedIndex;
                    // CIN and CCN must each parse as a byte (0 to 255). Any other text aborts the
                    // save silently, before anything is sent.
                    msg.CIN = byte.Parse(rfidTextBoxCIN.Text);
                    msg.CCN = byte.Parse(rfidTextBoxCCN.Text);
                    msg.Session = (byte)rfidComboBoxSession.SelectedIndex;
                    msg.InventoryFlag = (byte)rfidComboBoxInvFlag.SelectedIndex;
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

        // 获取 国军标基带
        private void LoadGjbBaseband(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // This profile mirrors the GB one but has no Session field, and it uses its
                    // own set of controls.
                    var msg = new MsgBaseGetGjbBaseband();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        rfidComboBoxBit7.SelectedIndex = (int)msg.RateBit7;
                        rfidComboBoxBit6.SelectedIndex = (int)msg.RateBit6;
                        rfidComboBoxK.SelectedIndex = (int)msg.RateK;
                        rfidComboBoxRev.SelectedIndex = (int)msg.RateReverseCoding;
                        rfidTextBoxCIN2.Text = msg.CIN.ToString();
                        rfidTextBoxCCN2.Text = msg.CCN.ToString();
                        // As in LoadGbBaseband, a reader value outside a combo's item range throws
                        // and leaves the remaining controls unchanged.
                        rfidComboBoxInvFlag2.SelectedIndex = (int)msg.InventoryFlag;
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


        //设置 国军标基带
        private void SaveGjbBaseband(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetGjbBaseband();
                    msg.RateBit7 = (byte)rfidComboBoxBit7.SelectedIndex;
                    msg.RateBit6 = (byte)rfidComboBoxBit6.SelectedIndex;
                    msg.RateK = (byte)rfidComboBoxK.SelectedIndex;
                    msg.RateReverseCoding = (byte)rfidComboBoxRev.SelectedIndex;
                    // The same byte range rule as the GB setter applies to CIN2 and CCN2.
                    msg.CIN = byte.Parse(rfidTextBoxCIN2.Text);
                    msg.CCN = byte.Parse(rfidTextBoxCCN2.Text);
                    msg.InventoryFlag = (byte)rfidComboBoxInvFlag2.SelectedIndex;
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

        #endregion

        #region 射频管理_对外操作LOG
        //获取对外操作LOG
        private void LoadLogOnOff(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseLogOnOff();
                    // One message type serves both directions: RwType 0 here reads the switches,
                    // and SaveLogOnOff sets 1 to write them.
                    msg.RwType = 0;
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // Only the value 1 ticks a box; 0 and any other value untick it.
                        if (msg.AntChangeOnOff == 1)
                        {
                            rfidCheckBoxAntCh.Checked = true;
                        }
                        else
                        {
                            rfidCheckBoxAntCh.Checked = false;
                        }

                        if (msg.AntStatusOnOff == 1)
                        {
                            rfidCheckBoxAntSt.Checked = true;
                        }
                        else
                        {
                            rfidCheckBoxAntSt.Checked = false;
                        }

                        if (msg.ModuleTemperature == 1)
                        {
                            rfidCheckBoxWeatTemp.Checked = true;
                        }
                        else
                        {
                            rfidCheckBoxWeatTemp.Checked = false;
                        }

                        // This is the only getter in the file that also shows a success tip.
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

        //设置对外操作LOG
        private void SaveLogOnOff(object c, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseLogOnOff();
                    msg.RwType = 1;
                    // Each check box is encoded as 1 for ticked and 0 for unticked, matching how
                    // LoadLogOnOff decodes 1.
                    msg.AntChangeOnOff = (byte)(rfidCheckBoxAntCh.Checked ? 1 : 0);
                    msg.AntStatusOnOff = (byte)(rfidCheckBoxAntSt.Checked ? 1 : 0);
                    msg.ModuleTemperature = (byte)(rfidCheckBoxWeatTemp.Checked ? 1 : 0);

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

        //获取工作模式
        private void FillOptionItems()
        {
            // The three items must exist before LoadFrequency assigns AutoIndex as the selected
            // index. SaveFrequency treats index 0 as a manual point list and 1 as automatic, and
            // it sends nothing for index 2.
            cmbRfidWorkMode.Items.Clear();
            cmbRfidWorkMode.Items.Add(RCL.Val(Frm_RfidSetting.Str_WorkMode1));
            cmbRfidWorkMode.Items.Add(RCL.Val(Frm_RfidSetting.Str_WorkMode2));
            cmbRfidWorkMode.Items.Add(RCL.Val(Frm_RfidSetting.Str_WorkMode3));
            LoadFrequency(null, null);
        }


        //获取点频表
        private void RefreshSelectedPointsText()
        {
            // The label is built by joining ItemPointCurser with commas. For example, items "a"
            // and "b" give "a,b", and an empty list gives an empty label. A null item adds an
            // empty segment, and TrimEnd removes every trailing comma, so null items at the end
            // leave no trace.
            lbSelFreq.Text = "";
            String sTemp = "";
            foreach (PointItem item in ItemPointCurser)
            {
                sTemp = sTemp + item?.ToString() + ",";
            }

            sTemp = sTemp.TrimEnd(',');
            lbSelFreq.Text = sTemp;
        }

        private void FillFrequencyPoints(object sender, EventArgs e)
        {
            // The combo index is cast to eFrequencyRange to pick the dicFrequency list, so the
            // combo's order must follow the enum's. Each PointItem is built with its position i as
            // the first argument.
            LstPoint.Items.Clear();
            for (int i = 0; i < dicFrequency[(eFrequencyRange)freqRangeSecondCombo.SelectedIndex].Count; i++)
            {
                LstPoint.Items.Add(new PointItem(i, dicFrequency[(eFrequencyRange)freqRangeSecondCombo.SelectedIndex][i]));
            }
        }


        // 添加频点列表
        private void AddSelectedPoints(object sender, EventArgs e)
        {
            // Chosen points are appended without a duplicate check. Adding the same point twice
            // lists it twice and sends it twice from SaveFrequency.
            if (LstPoint.SelectedItems.Count > 0)
            {
                foreach (PointItem item in LstPoint.SelectedItems)
                {
                    ItemPointCurser.Add(item);
                }
                LstPoint.ClearSelected();
                RefreshSelectedPointsText();
            }

        }

        //全选频点表
        private void SelectAllPoints(object sender, EventArgs e)
        {
            // The selection is replaced, not extended, by every point of the range currently
            // selected in the combo.
            ItemPointCurser.Clear();
            for (int i = 0; i < dicFrequency[(eFrequencyRange)freqRangeSecondCombo.SelectedIndex].Count; i++)
            {
                ItemPointCurser.Add(new PointItem(i, dicFrequency[(eFrequencyRange)freqRangeSecondCombo.SelectedIndex][i]));
            }
            RefreshSelectedPointsText();
        }


        //清除频点表
        private void ClearSelectedPoints(object sender, EventArgs e)
        {
            // Emptying the shared list makes the next manual SaveFrequency leave ListFreqCursor
            // unset.
            ItemPointCurser.Clear();
            RefreshSelectedPointsText();
        }
        #endregion


        #region 射频 _频率设置
        //获取频率设置
        private void LoadFrequency(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseGetFrequency();

                    clientConn.SendSynMsg(msg, 1000);
                    if (msg.RtCode == 0)
                    {
                        // AutoIndex is used directly as the work-mode index, so it must be 0, 1 or
                        // 2 to match the three items from FillOptionItems.
                        cmbRfidWorkMode.SelectedIndex = (int)msg.AutoIndex;
                        if (msg.ListFreqCursor != null && msg.ListFreqCursor.Count > 0)
                        {
                            ItemPointCurser.Clear();
                            foreach (byte point in msg.ListFreqCursor)
                            {
                                // Range index 13 uses a different encoding: the reader's cursor
                                // values 1, 4, 7 stand for list positions 0, 1, 2, so idx = (point
                                // - 1) / 3. For example, point 7 gives 2, and by integer division
                                // point 8 also gives 2. For every other range the cursor value is
                                // the position itself.
                                int idx = freqRangeSecondCombo.SelectedIndex == 13 ? ((int)point - 1) / 3 : (int)point;
                                // The lookup uses the range selected in the UI, not anything the
                                // reader sent back. A cursor past that list's length throws, which
                                // leaves the list partly rebuilt and skips the label refresh.
                                ItemPointCurser.Add(new PointItem(idx, dicFrequency[(eFrequencyRange)freqRangeSecondCombo.SelectedIndex][idx]));
                            }
                        }
                        else
                        {
                            // A missing or empty cursor list from the reader clears the local
                            // selection.
                            ItemPointCurser.Clear();
                        }

                    }
                }

                // The refresh also runs when there is no connection, so the label always matches
                // the local list.
                RefreshSelectedPointsText();
            }
            catch
            {

            }
        }

        //设置频率设置
        private void SaveFrequency(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetFrequency();

                    // The third mode (index 2) and above return before anything is sent and show
                    // no tip. An unselected combo (-1) falls through and is treated as manual.
                    if (cmbRfidWorkMode.SelectedIndex >= 2)
                    {
                        return;
                    }

                    // Index 1 means automatic hopping; any other index that reaches this line
                    // means manual.
                    msg.Automatically = cmbRfidWorkMode.SelectedIndex == 1 ? true : false;


                    // In automatic mode, or when no points are chosen, ListFreqCursor is left at
                    // the message default.
                    if ((!msg.Automatically) && ItemPointCurser.Count > 0)
                    {
                        msg.ListFreqCursor = new List<byte>();
                        foreach (PointItem item in ItemPointCurser)
                        {
                            if (freqRangeSecondCombo.SelectedIndex == 13)
                            {
                                int iTemp = item.PointIndex;
                                // This is the inverse of the decoding in LoadFrequency; for
                                // example, PointIndex 2 is sent as 7. Because of the byte cast,
                                // indices above 84 wrap, since 85 * 3 + 1 = 256 becomes 0.
                                iTemp = iTemp * 3 + 1;
                                msg.ListFreqCursor.Add((byte)iTemp);
                            }
                            else
                            {
                                msg.ListFreqCursor.Add((byte)item.PointIndex);
                            }
                        }


                    }

                    if (!persistenceCheck.Checked)//是否掉电保存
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


        //设置频率范围
        private void SaveFrequencyRange(object sender, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    var msg = new MsgBaseSetFreqRange();
                    // The combo index is sent as the range number. This assumes the combo order
                    // matches the reader's numbering, just as it must match eFrequencyRange.
                    msg.FreqRangeIndex = (byte)freqRangeSecondCombo.SelectedIndex;
                    if (!persistenceCheck.Checked)//是否掉电保存
                    {
                        msg.IsPersistence = 0;
                    }
                    clientConn.SendSynMsg(msg);

                    if (msg.RtCode == 0)
                    {
                        // The reload comes after a successful change so the point list is read
                        // again and decoded under the new range, including the index 13 rule.
                        LoadFrequency(null, null);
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
        #endregion


        #region 射频管理树

        /// <summary>
        /// 右击事件
        /// </summary>
        private void OnNodeMouseClick(object c, TreeNodeMouseClickEventArgs e)
        {
            // The node is found from the click coordinates, so a click on empty space gives null
            // and is ignored.
            var tn = (nwRfidSettings.GetNodeAt(e.X, e.Y));

            if (e.Button == MouseButtons.Right && tn != null)
            {
                // The right-clicked node becomes the selected node before it is passed to
                // init_Show_ContextMenu. Clicks with other buttons only perform the lookup above.
                nwRfidSettings.SelectedNode = tn;

                init_Show_ContextMenu(tn);

            }
        }
        #endregion


    }
}

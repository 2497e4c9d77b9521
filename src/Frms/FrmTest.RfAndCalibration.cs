/*
 * Drives a reader's RF configuration, radio tests and calibration from a Windows Forms test
 * dialog, using the connection held in client. Each handler builds a request message and sends it
 * synchronously through client.SendSynMsg. It then checks RtCode (0 is success) and shows the
 * outcome through ShowTip or by filling form controls. When client is still null, a handler only
 * calls LoadClient to take the main form's connection and sends nothing, so the user has to click
 * again. Shared state links the handlers: the checked antenna radio stores a bitmask in
 * antennaGroup.Tag, which the tests read. The frequency-range combo fills the frequency and
 * child-range combos that the carrier and power steps turn into cursors. The DC-bias and power
 * up-down lists are kept in step with their track bars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTest : FrmBaseDialog
    {
        #region 系统配置事件

        /// <summary>
        /// 初始化频率范围列表，以及对应的频率
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RefreshFrequencyCombos()
        {
            // Only a selected range (index 0 or above) refreshes the lists; with nothing selected,
            // the dependent combos keep their current items.
            if (freqRangeCombo.SelectedIndex >= 0)
            {
                // Combo positions are cast straight to eFrequencyRange, so the order of the combo
                // items must match the order of the enum values.
                eFrequencyRange frequencyRangeIndex = (eFrequencyRange)freqRangeCombo.SelectedIndex;
                eFrequencyRange frequencyRangeIndex2 = (eFrequencyRange)secondFreqRangeCombo.SelectedIndex;
                // The primary and secondary range combos each fill their own frequency list, and
                // each list then defaults to its first entry when it has any items.
                InitFrequencyCombo(frequencyRangeIndex, frequencyCombo);
                InitFrequencyCombo(frequencyRangeIndex2, frequencyComboBox);
                if (frequencyCombo.Items.Count > 0) frequencyCombo.SelectedIndex = 0;
                if (frequencyComboBox.Items.Count > 0) frequencyComboBox.SelectedIndex = 0;
                // Child ranges come only from the primary range's entry in dicFrequencyRangeChild
                // and replace any earlier items; GetCenterPoint later parses the selected child's
                // text.
                childRangeCombo.Items.Clear();
                childRangeCombo.Items.AddRange(dicFrequencyRangeChild[frequencyRangeIndex].ToArray());
                if (childRangeCombo.Items.Count > 0) childRangeCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LoadClient()
        {
            // Without a main form, client keeps whatever value it already had.
            if (null != mainForm)
            {
                client = mainForm.clientConn;
            }
        }

        /// <summary>
        /// 读取频率范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnFreqRangeLoad(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgBaseGetFreqRange msg = new MsgBaseGetFreqRange();
                    // SendSynMsg fills the reply fields (here FreqRangeIndex) on the same message
                    // object, which the next lines read.
                    client.SendSynMsg(msg);
                    // A reply of 255 leaves the current selection alone; the dependent lists are
                    // rebuilt either way from whatever range is selected.
                    if (255 != msg.FreqRangeIndex)
                        freqRangeCombo.SelectedIndex = msg.FreqRangeIndex;
                    RefreshFrequencyCombos();
                }
                else
                {
                    // With no connection yet, this call only picks one up from the main form; the
                    // range is read on a later load.
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置频率范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnSetFreqRangeClick(object sender, EventArgs e)
        {
            try
            {
                if (freqRangeCombo.SelectedIndex >= 0)
                {
                    MsgBaseSetFreqRange msg = new MsgBaseSetFreqRange();
                    // The combo position is sent as the range index, so position 3 goes out as
                    // byte 3.
                    msg.FreqRangeIndex = (byte)freqRangeCombo.SelectedIndex;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // The lists are rebuilt only after the reader accepts the range, so the
                        // frequency cursors the user picks next match the device's range.
                        ShowTip(RCL.Val(LanguageHelper.TAG_2041100500112), 2000);
                        RefreshFrequencyCombos();
                    }
                }
                else
                {
                    // This branch runs when no range is selected, not when the client is missing.
                    LoadClient();
                }
            }
            catch { }
        }

        #endregion


        #region 射频测试

        /// <summary>
        /// 天线号单选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnAntennaRadioChecked(object sender, EventArgs e)
        {
            RadioButton vRdo = sender as RadioButton;
            // The handler also fires for the radio being unchecked; only the newly checked one
            // updates the shared mask.
            if (vRdo != null && vRdo.Checked)
            {
                // The radio's Tag holds a zero-based antenna number that becomes a one-hot mask:
                // Tag "3" gives 2^3 = 8. The tests below read this value back from
                // antennaGroup.Tag.
                uint vAntenna = (uint)Math.Pow(2, uint.Parse(vRdo.Tag.ToString()));
                antennaGroup.Tag = vAntenna;
            }
        }

        /// <summary>
        /// 设置载波检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnCarrierWaveClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // If no antenna radio has been checked, Tag is null and this throws; the empty
                    // catch then ends the click without sending anything.
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MsgTestCarrierWave msg = new MsgTestCarrierWave();
                    msg.AntennaNum = vAntenna;
                    // For range index 13 the frequency-list position maps to every third cursor
                    // (position n sends 3n + 1: 0→1, 1→4, 2→7). Every other range sends the
                    // position itself.
                    if (13 == freqRangeCombo.SelectedIndex)
                    {
                        int vPot = frequencyCombo.SelectedIndex;
                        vPot = vPot * 3 + 1;
                        msg.FreqCursor = (byte)vPot;
                    }
                    else
                        msg.FreqCursor = (byte)frequencyCombo.SelectedIndex;
                    // The carrier runs on the antenna mask and cursor set above; SavePowerSetting
                    // calls this handler after choosing the centre frequency.
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 读取载波检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnRssiDetectionClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MsgTestRssiDetection msg = new MsgTestRssiDetection();
                    msg.AntennaNum = vAntenna;
                    // The frequency-list position is sent as the cursor for every range.
                    msg.FreqCursor = (byte)frequencyCombo.SelectedIndex;//设置频点游标。
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // On success the measured RSSI is shown as the tip text.
                        ShowTip(msg.Rssi.ToString(), 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 天线检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnAntConnectCheckClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MsgTestAntConnectCheck msg = new MsgTestAntConnectCheck();
                    // An empty threshold box leaves Threshold at its default. Text that is not
                    // 0–255 makes byte.Parse throw, and the catch ends the click before sending.
                    if (!string.IsNullOrEmpty(thresholdText.Text.Trim()))
                    {
                        msg.Threshold = byte.Parse(thresholdText.Text.Trim());
                    }
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // Only RadioButton children are checked; other controls in the group are
                        // skipped.
                        foreach (var ctl in antennaGroup.Controls)
                        {
                            RadioButton rdoAntenna = ctl as RadioButton;
                            if (rdoAntenna != null)
                            {
                                // Each radio's Tag is its antenna number, used to pick the
                                // matching reply bit.
                                int vIndex = int.Parse(rdoAntenna.Tag.ToString());
                                // Bits are read in reverse, so antenna 0 uses BitState[31] and
                                // antenna 1 uses BitState[30]. A set bit colours the radio green
                                // and a clear one red.
                                if (msg.BitState[31 - vIndex])
                                {
                                    rdoAntenna.ForeColor = Color.Green;
                                }
                                else
                                {
                                    rdoAntenna.ForeColor = Color.Red;
                                }
                            }
                        }
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnRadioStop_Click(object sender, EventArgs e)
        {
            try
            {
                // With no client this handler does nothing at all, and a failed reply shows no
                // tip.
                if (null != client)
                {
                    MsgBaseStop msg = new MsgBaseStop();
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 6C Query测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void On6cQueryClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // Each 6C test sends only the antenna mask; on success the tip is the shared
                    // OPTION_SUCCESS text, otherwise the reader's RtMsg.
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MegTest6cQuery msg = new MegTest6cQuery();
                    msg.AntennaNum = vAntenna;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 6C Select_Query_Ack测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void On6cSelectQueryAckClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // Same request flow as the Query test, differing only in the message type
                    // sent.
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MegTest6cSelectQueryAck msg = new MegTest6cSelectQueryAck();
                    msg.AntennaNum = vAntenna;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 6C Select_Query_Rep测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void On6cSelectQueryRepClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // Same flow again with the Select/Query/Rep message.
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MegTest6cSelectQueryRep msg = new MegTest6cSelectQueryRep();
                    msg.AntennaNum = vAntenna;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 6C Select_Query测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void On6cSelectQueryClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // Same flow with the Select/Query message.
                    uint vAntenna = uint.Parse(antennaGroup.Tag.ToString());
                    MegTest6cSelectQuery msg = new MegTest6cSelectQuery();
                    msg.AntennaNum = vAntenna;
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(msg.RtMsg, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        #endregion


        #region 校准

        /// <summary>
        /// 初始化DCbias列表
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InitDcBiasItems()
        {
            // Fills 255 entries from 127 down to -127, highest first; every entry fits the sbyte
            // that SetDcBias and SaveDcBias parse.
            for (int vPot = 127; vPot >= -127; vPot--)
            {
                dcBiasUpDown.Items.Add(vPot.ToString());
            }
            // Preselects the entry equal to that tag's value; GetDcBias then overwrites the text
            // when the device read succeeds.
            dcBiasUpDown.SelectedItem = LanguageHelper.TAG_2041100500211;

            // Reads the device's current bias right away; if the client is not loaded yet, this
            // only calls LoadClient.
            GetDcBias(null, null);
        }

        /// <summary>
        /// RFDCbias滚动条处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SyncDcBiasTrackBar(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a number, or that lies outside the track bar's range, throws
                // and is ignored, so the bar keeps its old position.
                dcBiasTrackBar.Value = int.Parse(dcBiasUpDown.Text);
            }
            catch { }
        }

        /// <summary>
        /// RFDCbias按回车写射频DCbias值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnDcBiasKeyDown(object sender, KeyEventArgs e)
        {
            // Enter writes the bias the same way as the mouse-down button.
            if (e.KeyCode == Keys.Return)
                SetDcBias(null, null);
        }

        /// <summary>
        /// 写射频DCbias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetDcBias(object sender, MouseEventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // SetDcBias and SaveDcBias build the same message and differ only in
                    // OptionType (0x00 here, 0x01 in SaveDcBias).
                    MsgTestDCbias msg = new MsgTestDCbias();
                    msg.OptionType = 0x00;
                    // The up-down text must parse as -128..127; anything else throws and the empty
                    // catch drops the write.
                    msg.Param = sbyte.Parse(dcBiasUpDown.Text.Trim());

                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 滚动条改变，改变对应输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SyncDcBiasUpDown(object sender, EventArgs e)
        {
            try
            {
                // Selecting by string only works when the bar's value has a matching list entry;
                // otherwise the selection is left unchanged.
                dcBiasUpDown.SelectedItem = dcBiasTrackBar.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// 写射频DCbias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnSetDcBiasMouseDown(object sender, MouseEventArgs e)
        {
            // The mouse arguments are not used, so null is passed.
            SetDcBias(null, null);
        }

        /// <summary>
        /// 读取射频DCbias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void GetDcBias(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgTestDCbiasGet msg = new MsgTestDCbiasGet();
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // The read value is written as text into the up-down, which the write
                        // handlers later parse.
                        dcBiasUpDown.Text = msg.Param.ToString();
                    }
                    else
                        ShowTip(GET_FAILURE, 2000);
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 自动射频DCbias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AutoCalibrateDcBias(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgTestDCbiasAuto msg = new MsgTestDCbiasAuto();
                    // Unlike the other calls in this file, this send passes 25000 as its second
                    // argument.
                    client.SendSynMsg(msg, 25000);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                        // After a successful auto run, the bias is read back so the up-down shows
                        // the value the device settled on.
                        GetDcBias(null, null);
                    }
                    else
                    {
                        // Failure shows the generic SET_FAILURE text, not the reader's RtMsg.
                        ShowTip(SET_FAILURE, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 写BB DC bias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveDcBias(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgTestDCbias msg = new MsgTestDCbias();
                    // OptionType 0x01 is the only difference from SetDcBias.
                    msg.OptionType = 0x01;
                    msg.Param = sbyte.Parse(dcBiasUpDown.Text.Trim());

                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 初始化功率校准列表
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InitPowerItems()
        {
            // Fills 256 entries from 255 down to 0, the full byte range parsed into PowerParam.
            for (int vPot = 255; vPot >= 0; vPot--)
            {
                powerParamUpDown.Items.Add(vPot.ToString());
            }
            powerParamUpDown.SelectedItem = LanguageHelper.TAG_2041100500211;

            // A power's position in powerCombo is the power value sent as msg.Power by the
            // calibration and SavePowerSetting handlers.
            InitPowerCombo(powerCombo);

            if (powerCombo.Items.Count >= 30)
            {
                // This sets the default power step that OnPowerNextStep then advances from.
                powerCombo.SelectedIndex = 30;
            }
        }

        /// <summary>
        /// RFPowerCalibration滚动条处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SyncPowerTrackBarFromText(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric or out-of-range text throws and is ignored, leaving the track bar
                // unchanged.
                powerTrackBar.Value = int.Parse(powerParamUpDown.Text);
            }
            catch { }
        }

        /// <summary>
        /// RFPowerCalibration按回车写功率校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnPowerParamKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetPowerCalibration(null, null);
        }

        /// <summary>
        /// 写功率校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetPowerCalibration(object sender, MouseEventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgTestPowerCalibration msg = new MsgTestPowerCalibration();
                    // SetPowerCalibration and SavePowerCalibration send the same fields and differ
                    // only in OptionType (0x00 here, 0x01 there).
                    msg.OptionType = 0x00;
                    msg.ChildFreqRange = (byte)(childRangeCombo.SelectedIndex);
                    // UpADC is set only when the box is checked; otherwise the message keeps its
                    // default value.
                    if (upAdcCheck.Checked)
                    {
                        msg.UpADC = 0x01;
                    }
                    // For range index 0, child positions from 2 upward are shifted down by 2:
                    // child position 3 is sent as 1, while positions 0 and 1 go unchanged.
                    if (freqRangeCombo.SelectedIndex == 0 && childRangeCombo.SelectedIndex >= 2)
                    {
                        msg.ChildFreqRange = (byte)(msg.ChildFreqRange - 2);
                    }
                    msg.Power = (byte)powerCombo.SelectedIndex;
                    // The up-down text must be 0–255; other text throws and nothing is sent.
                    msg.PowerParam = byte.Parse(powerParamUpDown.Text.Trim());

                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                        if (upAdcCheck.Checked)
                        {
                            // The ADC reading in the reply is shown only when UpADC was requested.
                            adcValueText.Text = msg.ValueADC.ToString();
                        }
                    }
                    else
                    {
                        ShowTip(SET_FAILURE, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 滚动条改变，改变对应输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SyncPowerParamUpDown(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the bar into the up-down by selecting the matching string entry; a value
                // with no entry leaves the selection as it was.
                powerParamUpDown.SelectedItem = powerTrackBar.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// 写功率校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnSetPowerMouseDown(object sender, MouseEventArgs e)
        {
            SetPowerCalibration(null, null);
        }

        /// <summary>
        /// 下一个点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnPowerNextStep(object sender, EventArgs e)
        {
            // Steps to the next power entry and stops at the last one.
            if (powerCombo.SelectedIndex < powerCombo.Items.Count - 1)
            {
                powerCombo.SelectedIndex = powerCombo.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// 按当前天线设置功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnSavePowerClick(object sender, EventArgs e)
        {
            // This button runs the full set-power, carrier and read-back sequence in
            // SavePowerSetting, not SavePowerCalibration.
            SavePowerSetting(null, null);
        }

        /// <summary>
        /// 保存功率校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SavePowerCalibration(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    MsgTestPowerCalibration msg = new MsgTestPowerCalibration();
                    // OptionType 0x01 is the only field that differs from SetPowerCalibration.
                    msg.OptionType = 0x01;
                    msg.ChildFreqRange = (byte)(childRangeCombo.SelectedIndex);
                    if (upAdcCheck.Checked)
                    {
                        msg.UpADC = 0x01;
                    }
                    // Same child-range shift for range index 0 as in SetPowerCalibration, so both
                    // address the same child entry.
                    if (freqRangeCombo.SelectedIndex == 0 && childRangeCombo.SelectedIndex >= 2)
                    {
                        msg.ChildFreqRange = (byte)(msg.ChildFreqRange - 2);
                    }
                    msg.Power = (byte)powerCombo.SelectedIndex;
                    msg.PowerParam = byte.Parse(powerParamUpDown.Text.Trim());

                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip(OPTION_SUCCESS, 2000);
                        if (upAdcCheck.Checked)
                        {
                            adcValueText.Text = msg.ValueADC.ToString();
                        }
                    }
                    else
                    {
                        ShowTip(SET_FAILURE, 2000);
                    }
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置功率，发出中心频点载波并读取功率校准值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SavePowerSetting(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    #region 根据天线端口设置功率值
                    // Turns the one-hot antenna mask into a one-based channel number: mask 8 gives
                    // log2 = 3, plus 1, so channel 4.
                    byte vAnt = (byte)(Math.Log(int.Parse(antennaGroup.Tag.ToString()), 2) + 1);//通道值
                    // The selected power position is also the power value sent for that channel.
                    byte vPower = (byte)powerCombo.SelectedIndex;
                    MsgBaseSetPower msg2 = new MsgBaseSetPower();
                    msg2.DicPower = new Dictionary<byte, byte>();
                    // Only the current antenna's power is sent; the dictionary holds that single
                    // channel→power entry.
                    msg2.DicPower.Add(vAnt, vPower);
                    client.SendSynMsg(msg2);
                    // A failed set only shows a tip; the carrier and read-back steps below still
                    // run.
                    if (msg2.RtCode != 0)
                    {
                        ShowTip(RCL.Val(LanguageHelper.TAG_2041100500125), 2000);
                    }
                    #endregion

                    #region 根据频率和信道设置游标设置
                    // Looks up the frequency-list position of the selected child range's centre
                    // frequency in the primary range. The result is -1 when the text cannot be
                    // parsed or the frequency is not in the list.
                    int vIndex = GetCenterPoint(freqRangeCombo.SelectedIndex, childRangeCombo.Text);
                    // The frequency must be selected before OnCarrierWaveClick runs, because that
                    // handler reads frequencyCombo.SelectedIndex to build its cursor.
                    frequencyCombo.SelectedIndex = vIndex;
                    OnCarrierWaveClick(null, null);
                    #endregion

                    #region 读取功率校准值
                    MsgTestPowerCalibrationGet msg3 = new MsgTestPowerCalibrationGet();
                    // The same index-0 child shift as the write handlers keeps the read addressing
                    // the entry they write.
                    msg3.ChildFreqRange = (byte)(childRangeCombo.SelectedIndex);
                    if (freqRangeCombo.SelectedIndex == 0 && childRangeCombo.SelectedIndex >= 2)
                    {
                        msg3.ChildFreqRange = (byte)(msg3.ChildFreqRange - 2);
                    }
                    msg3.Power = (byte)powerCombo.SelectedIndex;

                    client.SendSynMsg(msg3);
                    if (msg3.RtCode == 0)
                    {
                        // The stored calibration value for this child range and power goes into
                        // the up-down, ready to adjust and write back.
                        powerParamUpDown.Text = msg3.PowerParam.ToString();
                    }
                    else
                        ShowTip(GET_FAILURE, 2000);
                    #endregion
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取对应频道中心点（中心点取频率下标）
        /// </summary>
        /// <param name="index">范围下标</param>
        /// <param name="strParam">子频段（频率(n)）</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetCenterPoint(int index, string strParam)
        {
            int vIndex = -1;
            // The child range text looks like "frequency(n)" (dicFrequencyRangeChild); its point is
            // that frequency, looked up as the frequency list writes it ("903" as "903.000").
            // Without a frequency the result stays -1.
            string[] strParams = strParam.Split('(');
            float frequency;

            if (strParams.Length >= 2 && float.TryParse(strParams[0], out frequency))
            {
                // The lookup compares strings exactly, so the formatted text must match the list
                // entry character for character. Both the parse and the format use the current
                // culture's decimal separator.
                vIndex = SearchIndexForDIC(index, frequency.ToString("00.000"));
            }

            return vIndex;
        }

        /// <summary>
        /// 遍历频率列表，获取对应频率的下标
        /// </summary>
        /// <param name="index">频率范围下标</param>
        /// <param name="val">频率</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int SearchIndexForDIC(int index, string val)
        {
            int vIndex = -1;
            // A linear scan of the range's frequency strings that returns the first exact match,
            // or -1 when none match or the list is empty.
            for (int i = 0; i < dicFrequency[(eFrequencyRange)index].Count; i++)
            {
                if (dicFrequency[(eFrequencyRange)index][i].Equals(val))
                {
                    vIndex = i;
                    break;
                }
            }
            return vIndex;
        }

        /// <summary>
        /// 驻波检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnVswrCheckClick(object sender, EventArgs e)
        {
            try
            {
                if (null != client)
                {
                    // The check takes no parameters; it uses whatever antenna and frequency the
                    // reader currently has.
                    MsgTestVSWRcheck msg = new MsgTestVSWRcheck();
                    client.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        // The two values from the reply are shown as-is in their own boxes, and a
                        // failed read leaves both boxes unchanged.
                        preValueText.Text = msg.PreValue.ToString();
                        sufValueText.Text = msg.SufValue.ToString();

                        ShowTip(OPTION_SUCCESS, 2000);
                    }
                    else
                        ShowTip(GET_FAILURE, 2000);
                }
                else
                {
                    LoadClient();
                }
            }
            catch { }
        }

        #endregion

    }
}

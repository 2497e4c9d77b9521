/*
 * Fills the RFID settings dialog's choice lists and moves baseband, frequency range, auto-dormancy
 * and antenna power settings between those controls and a connected reader. LoadRadioSettings
 * fills every list first. Then, when a connection exists and a version query succeeds, it calls
 * each Read method in turn, so reply values land as selections in lists that already hold their
 * items. Each Read method sends a get message synchronously over clientConn and maps the reply
 * onto SelectedIndex or a tag match. The Apply methods do the reverse, building a set message from
 * the current selections. Read failures show the GET_FAILURE tip, while set failures show the
 * reader's RtMsg.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Language;
using System.Runtime.CompilerServices;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog 
    {
        /// <summary>
        /// Builds every list before any reading, because the Read methods at the end select items
        /// by index or tag and can only do so once the items exist. The Items.Clear calls let it
        /// run again without duplicating entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRadioSettings()
        {
            this.baseSpeedCombo.Items.Clear();
            // Each base speed entry keeps its numeric code in Tag, and its text shows that code in
            // hex, with a looked-up label appended for three entries. The codes skip 0x08 and 0x09
            // and end at 0xFF, so list position and code differ from Item8 on: Item8 sits at index
            // 8 but carries 0x0A (10). That is why this list is matched by Tag, not SelectedIndex.
            ComboBoxItem Item0 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73484), "0x00");
            Item0.Tag = 0x00;
            ComboBoxItem Item1 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73552), "0x01"+RCL.Val("GMsg_Config_BaseSetting_Band834Mhz"));
            Item1.Tag = 0x01;
            ComboBoxItem Item2 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73616), "0x02");
            Item2.Tag = 0x02;
            ComboBoxItem Item3 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73694), "0x03" + RCL.Val("GMsg_Config_BaseSetting_Band840Mhz"));
            Item3.Tag = 0x03;
            ComboBoxItem Item4 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73756), "0x04");
            Item4.Tag = 0x04;
            ComboBoxItem Item5 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73834), "0x05");
            Item5.Tag = 0x05;
            ComboBoxItem Item6 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73908), "0x06");
            Item6.Tag = 0x06;
            ComboBoxItem Item7 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(73986), "0x07");
            Item7.Tag = 0x07;
            ComboBoxItem Item8 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(74068), "0x0A");
            Item8.Tag = 0x0A;
            ComboBoxItem Item9 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(74154), "0x0B");
            Item9.Tag = 0x0B;
            ComboBoxItem Item10 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(74240), "0x0C");
            Item10.Tag = 0x0C;
            ComboBoxItem Item11 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(74326), "0x0D");
            Item11.Tag = 0x0D;
            ComboBoxItem Item255 = new ComboBoxItem(this.baseSpeedCombo.Name + ResourceStrings.Lookup.Get(74412), "0xFF"+RCL.Val("GMsg_Config_BaseSetting_BandAutoset"));
            Item255.Tag = 0xFF;
            // Insertion order sets only the on-screen order. The tag match in ReadBasebandSettings
            // and the parse in ApplyBasebandSettings do not depend on it.
            this.baseSpeedCombo.Items.Add(Item0);
            this.baseSpeedCombo.Items.Add(Item1);
            this.baseSpeedCombo.Items.Add(Item2);
            this.baseSpeedCombo.Items.Add(Item3);
            this.baseSpeedCombo.Items.Add(Item4);
            this.baseSpeedCombo.Items.Add(Item5);
            this.baseSpeedCombo.Items.Add(Item6);
            this.baseSpeedCombo.Items.Add(Item7);
            this.baseSpeedCombo.Items.Add(Item8);
            this.baseSpeedCombo.Items.Add(Item9);
            this.baseSpeedCombo.Items.Add(Item10);
            this.baseSpeedCombo.Items.Add(Item11);
            this.baseSpeedCombo.Items.Add(Item255);

            // Session is stored as a plain list position. ReadBasebandSettings and
            // ApplyBasebandSettings treat index 0 to 3 as the session value itself, so these four
            // adds must stay in this order.
            this.sessionCombo.Items.Clear();
            this.sessionCombo.Items.Add(ResourceStrings.Lookup.Get(8512));
            this.sessionCombo.Items.Add(ResourceStrings.Lookup.Get(468));
            this.sessionCombo.Items.Add(ResourceStrings.Lookup.Get(8590));
            this.sessionCombo.Items.Add(ResourceStrings.Lookup.Get(8632));

            // Sixteen entries, so QValue indices 0 through 15 map one to one onto the reader's
            // QValue. Adding, removing or reordering entries shifts every value sent and shown.
            this.qValueCombo.Items.Clear();
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(74442) + RCL.Val(ResourceStrings.Lookup.Get(74450)));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(468));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(8590));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(8632));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(74492) + RCL.Val(ResourceStrings.Lookup.Get(74500)));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(10162));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(10252));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(10120));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11820));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11846));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11872));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11900));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11928));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11956));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(11984));
            this.qValueCombo.Items.Add(ResourceStrings.Lookup.Get(12012));

            // The flag items carry tags 0 to 2 matching their positions, but the read and apply
            // code uses SelectedIndex, so tags and order have to stay aligned.
            this.inventoryFlagCombo.Items.Clear();
            ComboBoxItem Item0p = new ComboBoxItem(this.inventoryFlagCombo.Name + ResourceStrings.Lookup.Get(73484), RCL.Val("GMsg_Config_BaseSetting_AFlag"));
            Item0p.Tag = 0x00;
            ComboBoxItem Item1p = new ComboBoxItem(this.inventoryFlagCombo.Name + ResourceStrings.Lookup.Get(73552), RCL.Val("GMsg_Config_BaseSetting_BFlag"));
            Item1p.Tag = 0x01;
            ComboBoxItem Item2p = new ComboBoxItem(this.inventoryFlagCombo.Name + ResourceStrings.Lookup.Get(73616), RCL.Val("GMsg_Config_BaseSetting_BothFlag"));
            Item2p.Tag = 0x02;
            this.inventoryFlagCombo.Items.Add(Item0p);
            this.inventoryFlagCombo.Items.Add(Item1p);
            this.inventoryFlagCombo.Items.Add(Item2p);

            // Both frequency lists receive the same items. This lets ReadFrequencyRange put one
            // index into both, and ApplyFrequencyRange copy an index from the first into the
            // second.
            this.InitFrequencyRangeCombo(this.freqRangeCombo);
            this.InitFrequencyRangeCombo(this.freqRangeSecondCombo);

            // Auto-dormancy position 0 or 1 is the OnOff value itself. ApplyAutoDormancy reads the
            // time boxes only when position 1 is chosen.
            this.autoDormancyCombo.Items.Clear();
            ComboBoxItem Item0r = new ComboBoxItem(this.autoDormancyCombo.Name + ResourceStrings.Lookup.Get(73484), RCL.Val(ResourceStrings.Lookup.Get(74646)));
            Item0r.Tag = 0x00;
            ComboBoxItem Item1r = new ComboBoxItem(this.autoDormancyCombo.Name + ResourceStrings.Lookup.Get(73552), RCL.Val(ResourceStrings.Lookup.Get(74674)));
            Item1r.Tag = 0x01;
            this.autoDormancyCombo.Items.Add(Item0r);
            this.autoDormancyCombo.Items.Add(Item1r);

            //初始化输出功率
            foreach (Control comboBox in this.antennaPanel.Controls)
            {
                // Every ComboBoxEx on the antenna panel gets the power item list and the click
                // handler, except the one tagged setAll. Other control types, such as the check
                // boxes, are passed over.
                if (comboBox is ComboBoxEx && !((ComboBoxEx)comboBox).Tag.Equals("setAll"))
                {
                    this.InitPowerCombo((ComboBoxEx)comboBox);
                    ((ComboBoxEx)comboBox).Click += new EventHandler(OnAntennaComboClick);
                }
            }
            // A version query gates all reading: it is the only send here given the extra 1000
            // argument. A nonzero RtCode ends loading with a tip before any setting is read.
            MsgAppGetBaseVersion msgAppGetBaseVersion = new MsgAppGetBaseVersion();
            // Without a connection the lists are filled but left without selections, and nothing
            // is sent.
            if (this.clientConn != null)
            {
                this.clientConn.SendSynMsg(msgAppGetBaseVersion,1000);
                if (msgAppGetBaseVersion.RtCode != 0)
                {
                    this.ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    return;
                }
                // Passing null for sender and args reuses the event handlers as plain calls. Each
                // one catches its own exceptions, so a failure in one read still lets the
                // following reads run.
                this.ReadBasebandSettings(null, null);
                this.ReadFrequencyRange(null, null);
                this.ReadAutoDormancy(null, null);
                this.ReadPowerSettings(null, null);
                this.LoadTagLog(null, null);
            }
        }

        /// <summary>
        /// Clicking an antenna power list ticks the check box on the same panel whose Tag equals
        /// the list's Tag, tying each antenna's power choice to its box. Tags are compared with
        /// object Equals, so both must hold the same type and value. The box is only ever checked
        /// here, never cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAntennaComboClick(object c, System.EventArgs e)
        {
            try
            {
                ComboBoxEx comboboxEx_SetPower = c as ComboBoxEx;
                if (comboboxEx_SetPower != null)
                {
                    foreach (Control controlPower in this.antennaPanel.Controls)
                    {
                        CheckBoxX checkBoxX_PowerCheckBox = controlPower as CheckBoxX;
                        if (checkBoxX_PowerCheckBox != null)
                        {
                            if (checkBoxX_PowerCheckBox.Tag.Equals(comboboxEx_SetPower.Tag))
                            {
                                checkBoxX_PowerCheckBox.Checked = true;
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
        /// Asks the reader for its baseband settings and shows them. Base speed is matched by tag,
        /// and every other field is used as a list position taken directly from the reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadBasebandSettings(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseGetBaseband msgBaseGetBaseband = new MsgBaseGetBaseband();
                    clientConn.SendSynMsg(msgBaseGetBaseband);
                    if (msgBaseGetBaseband.RtCode == 0)
                    {
                        // Base speed is matched on the Tag codes set in LoadRadioSettings, because
                        // its list positions and codes diverge from 0x0A upward.
                        this.SelectComboItemByTag(this.baseSpeedCombo, msgBaseGetBaseband.BaseSpeed);
                        // Session, QValue and inventory flag positions come straight from the
                        // reply. A value past a list's end throws, the catch below absorbs it, and
                        // every field after it stays unset.
                        this.sessionCombo.SelectedIndex = msgBaseGetBaseband.Session;
                        this.qValueCombo.SelectedIndex = msgBaseGetBaseband.QValue;
                        this.inventoryFlagCombo.SelectedIndex = msgBaseGetBaseband.InventoryFlag;
                        // A reply value of 255 leaves the matching list on its current selection;
                        // any other value is used as its index.
                        if (msgBaseGetBaseband.Tari != 255)
                        {
                            this.tariCombo.SelectedIndex=msgBaseGetBaseband.Tari;
                        }
                        if (msgBaseGetBaseband.DR != 255)
                        {
                            this.drCombo.SelectedIndex = msgBaseGetBaseband.DR;
                        }
                        if (msgBaseGetBaseband.RTcal != 255)
                        {
                            this.rtCalCombo.SelectedIndex = msgBaseGetBaseband.RTcal;
                        }
                        if (msgBaseGetBaseband.TRcal != 255)
                        {
                            this.trCalCombo.SelectedIndex = msgBaseGetBaseband.TRcal;
                        }
                        if (msgBaseGetBaseband.PW != 255)
                        {
                            this.pwCombo.SelectedIndex = msgBaseGetBaseband.PW;
                        }
                        if (msgBaseGetBaseband.MDepth != 255)
                        {
                            this.mDepthCombo.SelectedIndex = msgBaseGetBaseband.MDepth;
                        }
                        if (msgBaseGetBaseband.Miller != 255)
                        {
                            this.millerCombo.SelectedIndex = msgBaseGetBaseband.Miller;
                        }
                    }
                    else
                    {
                        this.ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a set-baseband message from the dialog's selections and sends it. Base speed is
        /// read from the selected item's Tag, so a base speed must be selected. Session, QValue and
        /// inventory flag are sent as their list positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyBasebandSettings(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseSetBaseband m4100baseCmd = new MsgBaseSetBaseband();
                    // Tag.ToString gives the decimal form of the code, which byte.Parse reads
                    // back. The 0x0A entry yields "10" and then 10, and 0xFF yields "255", the
                    // largest byte.
                    m4100baseCmd.BaseSpeed = byte.Parse(((ComboBoxItem)this.baseSpeedCombo.SelectedItem).Tag.ToString());
                    m4100baseCmd.Session = (byte)this.sessionCombo.SelectedIndex;
                    m4100baseCmd.QValue = (byte)this.qValueCombo.SelectedIndex;
                    m4100baseCmd.InventoryFlag = (byte)this.inventoryFlagCombo.SelectedIndex;
                    // A list with nothing selected has SelectedIndex -1. These checks skip it, so
                    // the field is left unassigned rather than receiving a cast -1.
                    if (this.tariCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.Tari = (byte)this.tariCombo.SelectedIndex;
                    }
                    if (this.drCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.DR = (byte)this.drCombo.SelectedIndex;
                    }
                    if (this.rtCalCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.RTcal = (byte)this.rtCalCombo.SelectedIndex;
                    }
                    if (this.trCalCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.TRcal = (byte)this.trCalCombo.SelectedIndex;
                    }
                    if (this.pwCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.PW = (byte)this.pwCombo.SelectedIndex;
                    }
                    if (this.mDepthCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.MDepth = (byte)this.mDepthCombo.SelectedIndex;
                    }
                    if (this.millerCombo.SelectedIndex >= 0)
                    {
                        m4100baseCmd.Miller = (byte)this.millerCombo.SelectedIndex;
                    }
              
                    // IsPersistence is only cleared here, never set. With the box ticked, the
                    // message keeps whatever value it starts with.
                    if (!this.persistenceCheck.Checked)
                    {
                        m4100baseCmd.IsPersistence = 0;
                    }
                    this.clientConn.SendSynMsg(m4100baseCmd);
                    if (m4100baseCmd.RtCode == 0)
                    {
                        this.ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        // On failure the reader's own RtMsg is shown rather than a fixed text.
                        this.ShowTip(m4100baseCmd.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the reader's frequency range index and shows it in both frequency lists, which
        /// hold the same items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadFrequencyRange(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseGetFreqRange msgBaseGetFreqRange = new MsgBaseGetFreqRange();
                    clientConn.SendSynMsg(msgBaseGetFreqRange);
                    if (msgBaseGetFreqRange.RtCode == 0)
                    {
                        // Both lists get the same index. If it is beyond their items, the throw is
                        // caught and no tip is shown.
                        this.freqRangeCombo.SelectedIndex = msgBaseGetFreqRange.FreqRangeIndex;
                        this.freqRangeSecondCombo.SelectedIndex = msgBaseGetFreqRange.FreqRangeIndex;
                    }
                    else
                    {
                        this.ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the first frequency list's position as the range index. The second list is updated
        /// only after the reader accepts it, so it mirrors the last value the reader confirmed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFrequencyRange(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseSetFreqRange msgBaseSetFreqRange = new MsgBaseSetFreqRange();
                    msgBaseSetFreqRange.FreqRangeIndex = (byte)this.freqRangeCombo.SelectedIndex;
                    if (!this.persistenceCheck.Checked)
                    {
                        msgBaseSetFreqRange.IsPersistence = 0;
                    }
                    clientConn.SendSynMsg(msgBaseSetFreqRange);
                    if (msgBaseSetFreqRange.RtCode == 0)
                    {
                        this.freqRangeSecondCombo.SelectedIndex = this.freqRangeCombo.SelectedIndex;
                        this.ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgBaseSetFreqRange.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the auto-dormancy state: OnOff becomes the list position, and the two time values
        /// are shown as decimal text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void  ReadAutoDormancy(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseGetAutoDormancy msgBaseGetAutoDormancy = new MsgBaseGetAutoDormancy();
                    clientConn.SendSynMsg(msgBaseGetAutoDormancy);

                    if (msgBaseGetAutoDormancy.RtCode == 0)
                    {
                        // OnOff 0 or 1 selects the matching position. Any other value throws
                        // before the time boxes are filled.
                        this.autoDormancyCombo.SelectedIndex = msgBaseGetAutoDormancy.OnOff;
                        this.freeTimeBox.Text = msgBaseGetAutoDormancy.FreeTime.ToString();
                        this.inventoryTimeBox.Text = msgBaseGetAutoDormancy.InventoryTime.ToString();
                    }
                    else
                    {
                        this.ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends auto-dormancy settings. Only when position 1 is selected are the time boxes read;
        /// with position 0, neither FreeTime nor InventoryTime is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyAutoDormancy(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseSetAutoDormancy msgBaseSetAutoDormancy = new MsgBaseSetAutoDormancy();
                    msgBaseSetAutoDormancy.OnOff = (byte)this.autoDormancyCombo.SelectedIndex;

                    // FreeTime must be a whole number from 0 to 65535. "500" trims and parses to
                    // 500, while an empty or non-numeric entry, or 70000, makes ushort.Parse
                    // throw, so nothing is sent and the catch ends the method without a tip.
                    if (msgBaseSetAutoDormancy.OnOff == 1)
                    {
                        //空闲时间ms后开启低功耗模式
                        msgBaseSetAutoDormancy.FreeTime = ushort.Parse(this.freeTimeBox.Text.Trim());

                        // The inventory interval is optional. A blank or whitespace-only box
                        // leaves InventoryTime unassigned, while any other text must parse as a
                        // ushort, as FreeTime does.
                        if (!string.IsNullOrEmpty(this.inventoryTimeBox.Text.Trim()))
                        {
                            //低功耗模型开启后，每次盘点间隔xxx的时间盘点
                            msgBaseSetAutoDormancy.InventoryTime = ushort.Parse(this.inventoryTimeBox.Text.Trim());
                        }
                    }

                    // After the synchronous send, the result is checked on the same message
                    // object.
                    clientConn.SendSynMsg(msgBaseSetAutoDormancy);

                    if (msgBaseSetAutoDormancy.RtCode == 0)
                    {
                        this.ShowTip(FrmBaseDialog.SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgBaseSetAutoDormancy.RtMsg, 2000);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads output power per antenna and shows each value as the index of that antenna's power
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void  ReadPowerSettings(object c, System.EventArgs e)
        {
            try
            {
                if (this.clientConn != null)
                {
                    MsgBaseGetPower msgBaseGetPower = new MsgBaseGetPower();

                    // Position 0 of powerAntennaCombo leaves Flag unassigned. Any later position n
                    // is sent as n - 1, so position 3 gives Flag 2.
                    if (this.powerAntennaCombo.SelectedIndex > 0)
                    {
                        msgBaseGetPower.Flag = (byte)(this.powerAntennaCombo.SelectedIndex - 1);
                    }

                    clientConn.SendSynMsg(msgBaseGetPower);
                    // A null DicPower counts as failure, just like a nonzero RtCode.
                    if (msgBaseGetPower.RtCode == 0 && (msgBaseGetPower.DicPower != null))
                    {
                        // Keys 1 to 16 select antennaPowerCombo1 to antennaPowerCombo16, and the
                        // value becomes that list's index. Keys outside that range are ignored,
                        // and antennas missing from the reply keep their current selection.
                        foreach (KeyValuePair<byte, byte> item in msgBaseGetPower.DicPower)
                        {
                            switch (item.Key)
                            {
                                case 0x01:
                                    this.antennaPowerCombo1.SelectedIndex = item.Value; break;
                                case 0x02:
                                    this.antennaPowerCombo2.SelectedIndex = item.Value; break;
                                case 0x03:
                                    this.antennaPowerCombo3.SelectedIndex = item.Value; break;
                                case 0x04:
                                    this.antennaPowerCombo4.SelectedIndex = item.Value; break;
                                case 0x05:
                                    this.antennaPowerCombo5.SelectedIndex = item.Value; break;
                                case 0x06:
                                    this.antennaPowerCombo6.SelectedIndex = item.Value; break;
                                case 0x07:
                                    this.antennaPowerCombo7.SelectedIndex = item.Value; break;
                                case 0x08:
                                    this.antennaPowerCombo8.SelectedIndex = item.Value; break;
                                case 0x09:
                                    this.antennaPowerCombo9.SelectedIndex = item.Value; break;
                                case 0x0A:
                                    this.antennaPowerCombo10.SelectedIndex = item.Value; break;
                                case 0x0B:
                                    this.antennaPowerCombo11.SelectedIndex = item.Value; break;
                                case 0x0C:
                                    this.antennaPowerCombo12.SelectedIndex = item.Value; break;
                                case 0x0D:
                                    this.antennaPowerCombo13.SelectedIndex = item.Value; break;
                                case 0x0E:
                                    this.antennaPowerCombo14.SelectedIndex = item.Value; break;
                                case 0x0F:
                                    this.antennaPowerCombo15.SelectedIndex = item.Value; break;
                                case 0x10:
                                    this.antennaPowerCombo16.SelectedIndex = item.Value; break;
                            }

                        }
                    }
                    else
                    {
                        this.ShowTip(FrmBaseDialog.GET_FAILURE, 2000);
                        return;
                    }
                }
            }
            catch
            {
            }
        }
    }

}

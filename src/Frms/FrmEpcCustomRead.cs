/*
 * Lets the user edit an inventory request object field by field, and keeps a serialised copy of it
 * in the application configuration. When the form is shown, AddAllValues first copies the saved
 * hex-encoded copy from AppConfigControl into the caller's MsgBaseInventoryEpc. It then mirrors
 * that object into the tab pages and the filter group, after which the selected grid row may
 * overwrite three filter text boxes. On confirm, SaveAllValues rebuilds the object's parameters
 * from the controls and writes the serialised object back to the configuration, and only a
 * successful save closes the form with OK. Both steps work on the one object held in
 * m_inventoryEpc, so it must be supplied through the two-argument constructor for anything to load
 * or save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Settings dialog for the inventory message. It edits the MsgBaseInventoryEpc passed in, in
    /// place, so the caller sees every change. On confirm it also stores a hex copy of that object
    /// in the application configuration.
    /// </summary>
    public class FrmEpcCustomRead : FrmBaseDialog
    {
        /// <summary>
        /// The caller's object, held by reference. AddAllValues and SaveAllValues both change it
        /// directly, and it stays null when the parameterless constructor is used.
        /// </summary>
        private MsgBaseInventoryEpc m_inventoryEpc = null;
        /// <summary>
        /// Grid row whose RSSI, CRC and EPC cells are read once, in the Shown handler. Nothing
        /// writes back to it.
        /// </summary>
        private DataGridViewRow m_rowSelected = null;

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.SuperTabControl superTabControlMain;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTid;
        private DevComponents.DotNetBar.SuperTabItem tabTid;
        private System.Windows.Forms.GroupBox grpFilter;
        private DevComponents.DotNetBar.SuperTabControlPanel panelOther;
        private DevComponents.DotNetBar.SuperTabItem tabOther;
        private DevComponents.DotNetBar.SuperTabControlPanel panelReserve;
        private DevComponents.DotNetBar.SuperTabItem tabReserve;
        private DevComponents.DotNetBar.SuperTabControlPanel panelUser;
        private DevComponents.DotNetBar.SuperTabItem tabUser;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
        /// <summary>
        /// Filter area selector with five items. Index 0 means no filter, and indices 1 to 4 stand
        /// for Area 0 to 3. Its change handler resets txtFilterPtr.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSession;
        /// <summary>
        /// Bit pointer for the main filter. It is parsed as a ushort on save and rewritten by
        /// cmbSession_SelectedIndexChanged when the area changes.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtFilterPtr;
        /// <summary>
        /// Holds the hex data for filter Area 3, which is combo index 4. The Shown handler copies
        /// the row's EPC cell into it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtKillPas;
        private DevComponents.DotNetBar.LabelX lblFilter5;
        private DevComponents.DotNetBar.LabelX lblFilter4;
        private DevComponents.Editors.ComboItem comboItemFilter0;
        private DevComponents.Editors.ComboItem comboItemFilter2;
        private DevComponents.Editors.ComboItem comboItemFilter3;
        private DevComponents.Editors.ComboItem comboItemFilter4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReadTid;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReadUserData;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReadRevertData;
        /// <summary>
        /// Has two items, so only TID modes 0 and 1 can be shown or saved.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTidMode;
        private DevComponents.DotNetBar.LabelX lblTid2;
        private DevComponents.DotNetBar.LabelX lblTid1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTidByteLen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadUserByteLen;
        private DevComponents.DotNetBar.LabelX lblUser1;
        private DevComponents.DotNetBar.LabelX lblUser2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadUserAddr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadReserveAddr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadReserveByteLen;
        private DevComponents.DotNetBar.LabelX lblReserve1;
        private DevComponents.DotNetBar.LabelX lblReserve2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPassWord;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkQT3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkQT2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkQT1;
        private DevComponents.Editors.ComboItem comboItemTidMode0;
        private DevComponents.Editors.ComboItem comboItemTidMode1;
        private DevComponents.DotNetBar.LabelX lblFilter2;
        /// <summary>
        /// Holds the hex data for filter Area 1, which is combo index 2, and receives the row's
        /// RSSI cell.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtRssi;
        private DevComponents.DotNetBar.LabelX lblFilter1;
        /// <summary>
        /// Holds the hex data for filter Area 2, which is combo index 3, and receives the row's CRC
        /// cell.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCRC;
        private DevComponents.DotNetBar.SuperTabControlPanel panelEmpty2;
        private DevComponents.DotNetBar.SuperTabControlPanel panelEpc;
        private DevComponents.DotNetBar.SuperTabItem tabEpc;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadEPCPtr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReadEPCByteLen;
        private DevComponents.DotNetBar.LabelX lblEpc1;
        private DevComponents.DotNetBar.LabelX lblEpc2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReadEPC;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEPC2V2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFastId;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEPC2V2Tagfoucs;
        private DevComponents.DotNetBar.SuperTabControlPanel panelWrite;
        /// <summary>
        /// This tab is made invisible in InitializeComponent, so the write controls on it are not
        /// offered in the tab strip.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabItem tabWrite;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWrite;
        /// <summary>
        /// Four banks, indices 0 to 3, stored directly as WriteArea.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWriteBank;
        private DevComponents.Editors.ComboItem comboItemBank0;
        private DevComponents.Editors.ComboItem comboItemBank1;
        private DevComponents.Editors.ComboItem comboItemBank2;
        private DevComponents.Editors.ComboItem comboItemBank3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWriteData;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWritePtr;
        private DevComponents.DotNetBar.LabelX lblWrite1;
        private DevComponents.DotNetBar.LabelX lblWrite2;
        private DevComponents.DotNetBar.LabelX lblWrite3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEPC2V2Authenticate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEPC2V2MultiFilter;
        /// <summary>
        /// Three items, and index 0 is saved as 0xFF. Its SelectedIndexChanged is wired to
        /// cmbSession_SelectedIndexChanged, which returns at once for this sender.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEPC2V2LPM;
        private DevComponents.Editors.ComboItem comboItemLpm0;
        private DevComponents.Editors.ComboItem comboItemLpm1;
        private DevComponents.DotNetBar.LabelX lblTagSpecial;
        private DevComponents.Editors.ComboItem comboItemLpm2;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbNxpTestTemp;
        private DevComponents.Editors.ComboItem comboItemFilter1;
        private DevComponents.DotNetBar.LabelX lblFilter3;
        /// <summary>
        /// Holds the hex data for filter Area 0, which is combo index 1. The selected row never
        /// touches it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtFilterData0;
        private DevComponents.DotNetBar.SuperTabControlPanel panelPreFilter;
        private DevComponents.DotNetBar.LabelX lblPreFilter3;
        private DevComponents.DotNetBar.LabelX lblPreFilter4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPreFilterTarget;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPreFilterAction;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPreFilterPtr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPreFilterData0;
        /// <summary>
        /// Five items. The selected index is stored as the pre-filter Area without any offset.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPreFilterArea;
        private DevComponents.Editors.ComboItem comboItemPreArea0;
        private DevComponents.Editors.ComboItem comboItemPreArea1;
        private DevComponents.Editors.ComboItem comboItemPreArea2;
        private DevComponents.Editors.ComboItem comboItemPreArea3;
        private DevComponents.Editors.ComboItem comboItemPreArea4;
        private DevComponents.DotNetBar.SuperTabItem tabPreFilter;
        private DevComponents.DotNetBar.LabelX lblPreFilter1;
        private DevComponents.DotNetBar.LabelX lblPreFilter2;
        /// <summary>
        /// The only checkbox that AddAllValues both sets and clears. Every other checkbox is only
        /// ever set to true there.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPreFiter;
        private DevComponents.DotNetBar.SuperTabControlPanel panelEmpty1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbNxpEAS;

        /// <summary>
        /// Builds the controls only, leaving m_inventoryEpc and m_rowSelected null. The
        /// two-argument constructor chains through here, so the controls exist before the fields
        /// are set.
        /// </summary>
        public FrmEpcCustomRead()
        {
            InitializeComponent();
        }


        /// <summary>
        /// inventoryEpc is the object the dialog reads from and writes to. If it is null, nothing
        /// is loaded or saved, and Confirm always shows the error tip. dgvrSelected may be null; it
        /// only prefills the filter text boxes.
        /// </summary>
        public FrmEpcCustomRead(MsgBaseInventoryEpc inventoryEpc, DataGridViewRow dgvrSelected)
            : this()
        {
            // Stores the reference, not a copy. Values AddAllValues loads at Shown therefore land
            // in the caller's object even if the dialog is later cancelled.
            m_inventoryEpc = inventoryEpc;
            m_rowSelected = dgvrSelected;
        }

        /// <summary>
        /// The order matters here. Saved settings are loaded first, and then the selected row's
        /// RSSI, CRC and EPC cells overwrite the matching filter boxes. The row's values therefore
        /// win over whatever filter data was saved. Each cell is skipped when its value is null, so
        /// an empty cell keeps the loaded text.
        /// </summary>
        private void FrmEpcCustomRead_Shown(object sender, EventArgs e)
        {
            // Runs first so that the row's cell values below replace any filter data it loaded.
            // Swapping the two steps would let the saved data win instead.
            AddAllValues();

            // Without a row, the dialog shows only what AddAllValues loaded.
            if (m_rowSelected != null)
            {
                // Cells are looked up by column name, so the grid must have RSSI, CRC and EPC
                // columns. A missing column makes the indexer throw, and nothing in this handler
                // catches it.
                if (m_rowSelected.Cells["RSSI"].Value != null)
                {
                    // The value lands in the Area 1 box. If the user then picks combo index 2 and
                    // confirms, this RSSI text is saved as the filter HexData.
                    this.txtRssi.Text = m_rowSelected.Cells["RSSI"].Value.ToString();
                }

                if (m_rowSelected.Cells["CRC"].Value != null)
                {
                    // Works the same way for CRC: the text becomes filter data when index 3, which
                    // is Area 2, is chosen.
                    this.txtCRC.Text = m_rowSelected.Cells["CRC"].Value.ToString();
                }

                if (m_rowSelected.Cells["EPC"].Value != null)
                {
                    // The EPC text goes to txtKillPas, the Area 3 box used with combo index 4.
                    this.txtKillPas.Text = m_rowSelected.Cells["EPC"].Value.ToString();
                }
            }
        }

        


        #region AddAllValues
        /// <summary>
        /// Copies the saved configuration into m_inventoryEpc, then shows m_inventoryEpc in the
        /// controls. Any exception, such as a bad hex string or a failed deserialize, is swallowed.
        /// The dialog then opens with whatever was filled in before the failure.
        /// </summary>
        private void AddAllValues()
        {
            // A single try covers both the load from config and the fill of the controls, so an
            // exception in either one stops every later step.
            try
            {
                // The config value is the hex string that SaveAllValues wrote on an earlier
                // confirm.
                string sInventoryValue = AppConfigControl.Instance.MsgBaseInventoryEpc;
                if (!String.IsNullOrEmpty(sInventoryValue))
                {
                    // A missing or empty config entry skips this step. The caller's object is then
                    // shown unchanged.
                    byte[] baInventoryValue = Util.ConvertHexStringToByteArray(sInventoryValue);
                    // An empty byte array skips deserialising but still lets the controls be
                    // filled from the current object below.
                    if ((baInventoryValue != null) && (baInventoryValue.Length > 0))
                    {
                        // A fresh object is read from the bytes. Only selected fields of it are
                        // copied across, and the rest is discarded.
                        MsgBaseInventoryEpc tmpEpcParam = Helper.SerializeHelper.DeserializeWithBinary<MsgBaseInventoryEpc>(baInventoryValue);
                        // Only the listed fields are taken from the saved copy. EnableMutiFilter
                        // and Epc_2v2_authenticate are not in the list, so those two checkboxes
                        // reflect the object as passed in.
                        if (m_inventoryEpc != null)
                        {
                            // Sub-parameter objects such as Filter are taken by reference from the
                            // deserialised copy, replacing whatever the caller had set.
                            m_inventoryEpc.Filter = tmpEpcParam.Filter;
                            m_inventoryEpc.FilterPre = tmpEpcParam.FilterPre;
                            m_inventoryEpc.ReadTid = tmpEpcParam.ReadTid;
                            m_inventoryEpc.ReadUserdata = tmpEpcParam.ReadUserdata;
                            m_inventoryEpc.ReadReserved = tmpEpcParam.ReadReserved;
                            m_inventoryEpc.EpcBlock = tmpEpcParam.EpcBlock;

                            m_inventoryEpc.HexPassword = tmpEpcParam.HexPassword;
                            m_inventoryEpc.MonzaQtPeek = tmpEpcParam.MonzaQtPeek;
                            m_inventoryEpc.MagnusS3 = tmpEpcParam.MagnusS3;
                            m_inventoryEpc.EmSensor = tmpEpcParam.EmSensor;
                            m_inventoryEpc.DesEcb = tmpEpcParam.DesEcb;
                            m_inventoryEpc.FastId = tmpEpcParam.FastId;
                            m_inventoryEpc.TagFoucs = tmpEpcParam.TagFoucs;

                            m_inventoryEpc.WriteArea = tmpEpcParam.WriteArea;
                            m_inventoryEpc.WriteStart = tmpEpcParam.WriteStart;
                            m_inventoryEpc.HexWriteData = tmpEpcParam.HexWriteData;

                            m_inventoryEpc.QuanrayMode = tmpEpcParam.QuanrayMode;
                            m_inventoryEpc.NfkTEMP = tmpEpcParam.NfkTEMP;
                            m_inventoryEpc.NxpEasAlarm = tmpEpcParam.NxpEasAlarm;//NXP EAS

                        }
                    }
                }

                // When there is no object, the controls keep the state set in InitializeComponent.
                if (m_inventoryEpc != null)
                {
                    #region 添加过滤值
                    // Area must be 0 to 3. A larger Area gives cmbSession an index past its last
                    // item, the setter throws, and the catch skips every remaining field.
                    if (m_inventoryEpc.Filter != null)
                    {
                        // Combo index 0 means no filter, and indices 1 to 4 map to Area 0 to 3.
                        // Area 2 therefore shows at index 3. The same offset is applied in reverse
                        // when saving.
                        this.cmbSession.SelectedIndex = m_inventoryEpc.Filter.Area + 1;
                        this.txtFilterPtr.Text = m_inventoryEpc.Filter.BitStart.ToString();
                        // Each filter area keeps its data in its own text box. Setting
                        // SelectedIndex above may already have run cmbSession_SelectedIndexChanged
                        // and rewritten txtFilterPtr, which is why BitStart is written after it.
                        switch (m_inventoryEpc.Filter.Area)
                        {
                            case 0:
                                // Only the box for the stored area is filled, and the other three
                                // keep their text. The Shown handler may still overwrite the Area
                                // 1 to 3 boxes afterwards.
                                this.txtFilterData0.Text = m_inventoryEpc.Filter.HexData;
                                break;
                            case 1:
                                this.txtRssi.Text = m_inventoryEpc.Filter.HexData;
                                break;
                            case 2:
                                this.txtCRC.Text = m_inventoryEpc.Filter.HexData;
                                break;
                            case 3:
                                this.txtKillPas.Text = m_inventoryEpc.Filter.HexData;
                                break;
                        }
                    }
                    else
                    {
                        // Choosing index 0 runs the change handler and sets txtFilterPtr to 32, if
                        // the combo was not already at 0.
                        this.cmbSession.SelectedIndex = 0;
                    }
                    #endregion

                    #region 添加预过滤值
                    if (m_inventoryEpc.FilterPre != null)
                    {
                        this.chkPreFiter.Checked = true;
                        // Area must be 0 to 4 to match the five combo items.
                        this.cmbPreFilterArea.SelectedIndex = m_inventoryEpc.FilterPre.Area;
                        this.txtPreFilterPtr.Text = m_inventoryEpc.FilterPre.BitStart.ToString();
                        this.txtPreFilterData0.Text = m_inventoryEpc.FilterPre.HexData;
                        // Target and Action are shown as decimal numbers, the same form
                        // SaveAllValues parses them from.
                        this.txtPreFilterTarget.Text = m_inventoryEpc.FilterPre.Target.ToString();
                        this.txtPreFilterAction.Text = m_inventoryEpc.FilterPre.Action.ToString();
                    }
                    else
                    {
                        this.chkPreFiter.Checked = false;
                    }
                    #endregion

                    #region 添加读取TID
                    if (m_inventoryEpc.ReadTid != null)
                    {
                        this.chkReadTid.Checked = true;
                        // Mode must be 0 or 1, the two items of cmbTidMode.
                        this.cmbTidMode.SelectedIndex = m_inventoryEpc.ReadTid.Mode;
                        this.txtTidByteLen.Text = m_inventoryEpc.ReadTid.Len.ToString();
                    }
                    else
                    {
                        // Without TID reading, the mode combo is still set to its first item,
                        // while chkReadTid keeps its initial state.
                        this.cmbTidMode.SelectedIndex = 0;
                    }
                    #endregion

                    #region 添加读取User区字段
                    // The User, Reserved and EPC sections only fill their controls when the
                    // sub-object exists. Otherwise the checkbox and text boxes are left as built.
                    if (m_inventoryEpc.ReadUserdata != null)
                    {
                        this.chkReadUserData.Checked = true;
                        // Start and Len are shown in decimal, matching the ushort and byte parses
                        // in SaveAllValues.
                        this.txtReadUserAddr.Text = m_inventoryEpc.ReadUserdata.Start.ToString();
                        this.txtReadUserByteLen.Text = m_inventoryEpc.ReadUserdata.Len.ToString();
                    }
                    #endregion

                    #region 添加读取Reserve区字段
                    if (m_inventoryEpc.ReadReserved != null)
                    {
                        this.chkReadRevertData.Checked = true;
                        this.txtReadReserveAddr.Text = m_inventoryEpc.ReadReserved.Start.ToString();
                        this.txtReadReserveByteLen.Text = m_inventoryEpc.ReadReserved.Len.ToString();
                    }
                    #endregion

                    #region 添加读取EPC区域
                    if (m_inventoryEpc.EpcBlock != null)
                    {
                        this.chkReadEPC.Checked = true;
                        this.txtReadEPCPtr.Text = m_inventoryEpc.EpcBlock.Start.ToString();
                        this.txtReadEPCByteLen.Text = m_inventoryEpc.EpcBlock.Len.ToString();
                    }
                    #endregion

                    #region 添加写标签
                    // 255 for WriteArea and 0xFFFF for WriteStart are the values SaveAllValues
                    // stores when writing is off. The tab is only filled when neither of them is
                    // present. chkWrite itself is not restored.
                    if ((255 != m_inventoryEpc.WriteArea) && (0xFFFF != m_inventoryEpc.WriteStart))
                    {
                        // WriteArea must be 0 to 3 to fit the four bank items.
                        this.cmbWriteBank.SelectedIndex = m_inventoryEpc.WriteArea;
                        this.txtWritePtr.Text = m_inventoryEpc.WriteStart.ToString();
                        this.txtWriteData.Text = m_inventoryEpc.HexWriteData;
                    }
                    #endregion

                    #region 添加其他参数
                    // An empty password leaves txtPwd as built.
                    if (!String.IsNullOrEmpty(m_inventoryEpc.HexPassword))
                    {
                        this.txtPwd.Text = m_inventoryEpc.HexPassword;
                    }

                    // These three flags count as set only when they are exactly 1, which is what
                    // SaveAllValues writes for a ticked box.
                    if (1 == m_inventoryEpc.MonzaQtPeek)
                    {
                        this.chkQT1.Checked = true;
                    }

                    if (1 == m_inventoryEpc.MagnusS3)
                    {
                        this.chkQT2.Checked = true;
                    }

                    if (1 == m_inventoryEpc.EmSensor)
                    {
                        this.chkQT3.Checked = true;
                    }

                    // DesEcb, FastId and TagFoucs count any non-zero value as set.
                    if (0 != m_inventoryEpc.DesEcb)
                    {
                        this.chkEPC2V2.Checked = true;
                    }

                    if (0 != m_inventoryEpc.FastId)
                    {
                        this.chkFastId.Checked = true;
                    }

                    if (0 != m_inventoryEpc.TagFoucs)
                    {
                        this.chkEPC2V2Tagfoucs.Checked = true;
                    }

                    // QuanrayMode is 0xFF when off, and 0 is treated the same way. Any other value
                    // is used directly as the combo index, so it must stay below the item count of
                    // 3.
                    if ((0 != m_inventoryEpc.QuanrayMode) && (255 != m_inventoryEpc.QuanrayMode))
                    {
                        this.cmbEPC2V2LPM.SelectedIndex = (int)m_inventoryEpc.QuanrayMode;
                    }
                    #endregion

                    #region 添加标签特殊参数
                    // Any non-zero value ticks the box. SaveAllValues writes 1 or 0 here.
                    if (0 != m_inventoryEpc.EnableMutiFilter)
                    {
                        this.chkEPC2V2MultiFilter.Checked = true;
                    }

                    if (0 != m_inventoryEpc.Epc_2v2_authenticate)
                    {
                        this.chkEPC2V2Authenticate.Checked = true;
                    }

                    // NfkTEMP and NxpEasAlarm use 255 for off and 1 for on, as written by
                    // SaveAllValues. NfkTEMP counts any value other than 255 as on, while
                    // NxpEasAlarm requires exactly 1.
                    if (255 != m_inventoryEpc.NfkTEMP)
                    {
                        this.ckbNxpTestTemp.Checked = true;
                    }

                    if (1 == m_inventoryEpc.NxpEasAlarm)
                    {
                        this.chbNxpEAS.Checked = true;
                    }
                    #endregion
                }

            }
            catch
            {

            }

        }
        #endregion

        #region SaveAllValues
        /// <summary>
        /// Builds every sub-parameter from the controls, then serialises the whole object into the
        /// config as hex. It returns false if m_inventoryEpc is null or any parse throws. Fields
        /// are assigned one by one, so after a failure the object may be partly updated, and the
        /// config is then left untouched.
        /// </summary>
        private bool SaveAllValues()
        {
            // Stays false unless every step below completes, so any thrown parse leaves it false.
            bool bRet = false;
            try
            {
                if (m_inventoryEpc != null)
                {
                    #region 保存过滤区内容
                    // Index 0 clears the filter. Otherwise Area is the index minus 1, for example
                    // index 2 gives Area 1, which reads from txtRssi.
                    if (this.cmbSession.SelectedIndex > 0)
                    {
                        // A new filter object replaces the old one on each save instead of the old
                        // one being edited.
                        m_inventoryEpc.Filter = new ParamEpcFilter();
                        // The subtraction cannot go negative here, because this branch only runs
                        // for indices 1 to 4.
                        m_inventoryEpc.Filter.Area = (byte)(this.cmbSession.SelectedIndex - 1);
                        switch (m_inventoryEpc.Filter.Area)
                        {
                            case 0:
                                // HexData is only trimmed here, with no removal of non-hex
                                // characters as is done for the write data.
                                m_inventoryEpc.Filter.HexData = this.txtFilterData0.Text.Trim();
                                break;
                            case 1:
                                m_inventoryEpc.Filter.HexData = this.txtRssi.Text.Trim();
                                break;
                            case 2:
                                m_inventoryEpc.Filter.HexData = this.txtCRC.Text.Trim();
                                break;
                            case 3:
                                m_inventoryEpc.Filter.HexData = this.txtKillPas.Text.Trim();
                                break;
                        }
                        m_inventoryEpc.Filter.BData = Util.ConvertHexStringToByteArray(m_inventoryEpc.Filter.HexData);
                        // BitLength is the data length in bits, stored in a byte. For example, 4
                        // bytes give 32. The value only fits while the data is at most 31 bytes,
                        // which gives 248.
                        m_inventoryEpc.Filter.BitLength = (byte)(m_inventoryEpc.Filter.BData.Length * 8);
                        // ushort.Parse throws on empty, non-numeric or out-of-range text. The
                        // catch below turns that into a false return.
                        m_inventoryEpc.Filter.BitStart = ushort.Parse(this.txtFilterPtr.Text.Trim());
                    }
                    else
                    {
                        // Index 0 leaves Filter null, and AddAllValues reads that back as index 0.
                        m_inventoryEpc.Filter = null;
                    }
                    #endregion

                    #region 保存预过滤区内容
                    if (this.chkPreFiter.Checked)
                    {
                        
                        // The pre-filter data always comes from txtPreFilterData0, whatever area
                        // is chosen.
                        m_inventoryEpc.FilterPre = new ParamEpcFilterPre();
                        // The pre-filter area is the combo index itself, with no offset, unlike
                        // the main filter. Five areas can be chosen, numbered 0 to 4.
                        m_inventoryEpc.FilterPre.Area = (byte)this.cmbPreFilterArea.SelectedIndex;
                        m_inventoryEpc.FilterPre.HexData = this.txtPreFilterData0.Text.Trim();
                        m_inventoryEpc.FilterPre.BData = Util.ConvertHexStringToByteArray(m_inventoryEpc.FilterPre.HexData);
                        // Uses the same bit-length rule as the main filter. For example, 2 bytes
                        // of data give 16.
                        m_inventoryEpc.FilterPre.BitLength = (byte)(m_inventoryEpc.FilterPre.BData.Length * 8);
                        // The pointer text is a decimal bit offset, such as "32", not hex.
                        m_inventoryEpc.FilterPre.BitStart = ushort.Parse(this.txtPreFilterPtr.Text.Trim());
                        // Target and Action must be decimal numbers from 0 to 255, or byte.Parse
                        // throws.
                        m_inventoryEpc.FilterPre.Target = byte.Parse(this.txtPreFilterTarget.Text.Trim());
                        m_inventoryEpc.FilterPre.Action = byte.Parse(this.txtPreFilterAction.Text.Trim());
                    }
                    else
                    {
                        m_inventoryEpc.FilterPre = null;
                    }
                    #endregion

                    #region 读取TID内容
                    if (this.chkReadTid.Checked)
                    {
                        // Each read section builds a new sub-object only when its box is ticked,
                        // and otherwise sets it to null, which AddAllValues treats as off.
                        m_inventoryEpc.ReadTid = new ParamEpcReadTid();
                        // Index 0 or 1 becomes Mode. With nothing selected, the cast gives 255.
                        m_inventoryEpc.ReadTid.Mode = (byte)this.cmbTidMode.SelectedIndex;
                        // Each read length is parsed as a byte, so values above 255 make Save
                        // fail. Each start address is a ushort, from 0 to 65535.
                        m_inventoryEpc.ReadTid.Len = byte.Parse(this.txtTidByteLen.Text.Trim());
                    }
                    else
                    {
                        m_inventoryEpc.ReadTid = null;
                    }
                    #endregion

                    #region 读取User区内容
                    if (this.chkReadUserData.Checked)
                    {
                        m_inventoryEpc.ReadUserdata = new ParamEpcReadUserdata();
                        // For example, start "0" and length "8" give Start = 0 and Len = 8. A
                        // length of "256" throws and the save fails.
                        m_inventoryEpc.ReadUserdata.Start = ushort.Parse(this.txtReadUserAddr.Text.Trim());
                        m_inventoryEpc.ReadUserdata.Len = byte.Parse(this.txtReadUserByteLen.Text.Trim());
                    }
                    else
                    {
                        m_inventoryEpc.ReadUserdata = null;
                    }
                    #endregion

                    #region 读取Reserved区
                    if (this.chkReadRevertData.Checked)
                    {
                        m_inventoryEpc.ReadReserved = new ParamEpcReadReserved();
                        m_inventoryEpc.ReadReserved.Start = ushort.Parse(this.txtReadReserveAddr.Text.Trim());
                        m_inventoryEpc.ReadReserved.Len = byte.Parse(this.txtReadReserveByteLen.Text.Trim());
                    }
                    else
                    {
                        m_inventoryEpc.ReadReserved = null;
                    }
                    #endregion

                    #region 读取EPC
                    if (this.chkReadEPC.Checked)
                    {
                        m_inventoryEpc.EpcBlock = new ParamEpcBlock();
                        m_inventoryEpc.EpcBlock.Start = ushort.Parse(this.txtReadEPCPtr.Text.Trim());
                        m_inventoryEpc.EpcBlock.Len = byte.Parse(this.txtReadEPCByteLen.Text.Trim());
                    }
                    else
                    {
                        m_inventoryEpc.EpcBlock = null;
                    }
                    #endregion

                    #region 写内容
                    // Writing is only stored when the box is ticked and a bank is chosen.
                    // Otherwise the 0xFF and 0xFFFF values mark it as off, and AddAllValues checks
                    // for those same two values.
                    if (this.chkWrite.Checked && this.cmbWriteBank.SelectedIndex >= 0)
                    {
                        // The bank index 0 to 3 is stored directly. The check above rules out -1,
                        // so the cast cannot wrap.
                        m_inventoryEpc.WriteArea = (byte)this.cmbWriteBank.SelectedIndex;
                        // A WriteStart of 65535 would be read back as the off marker, so
                        // AddAllValues would not refill the write tab.
                        m_inventoryEpc.WriteStart = ushort.Parse(this.txtWritePtr.Text.Trim());
                        // Every character that is not a hex digit is removed, so "12 AB-cd"
                        // becomes "12ABcd". The raw text is used without Trim, because the regex
                        // already drops whitespace.
                        m_inventoryEpc.HexWriteData = Regex.Replace(this.txtWriteData.Text, @"[^0-9a-fA-F]", "");
                    }
                    else
                    {
                        // Both markers are set together, and AddAllValues skips the tab if either
                        // one is present.
                        m_inventoryEpc.WriteArea = (byte)0xFF;
                        m_inventoryEpc.WriteStart = (ushort)0xFFFF;
                        m_inventoryEpc.BwriteData = null;
                    }
                    #endregion

                    #region 保存其他参数
                    if (this.chkPassWord.Checked)
                    {
                        // The password is kept as typed after Trim, and no hex check is made here.
                        m_inventoryEpc.HexPassword = this.txtPwd.Text.Trim();
                    }
                    else
                    {
                        // An empty string means no password. AddAllValues only fills txtPwd when
                        // this value is non-empty.
                        m_inventoryEpc.HexPassword = "";
                    }

                    // Each of these options is saved as 1 or 0.
                    if (this.chkQT1.Checked)
                    {
                        m_inventoryEpc.MonzaQtPeek = 1;
                    }
                    else
                    {
                        m_inventoryEpc.MonzaQtPeek = 0;
                    }

                    if (this.chkQT2.Checked)
                    {
                        m_inventoryEpc.MagnusS3 = 1;
                    }
                    else
                    {
                        m_inventoryEpc.MagnusS3 = 0;
                    }

                    if (this.chkQT3.Checked)
                    {
                        m_inventoryEpc.EmSensor = 1;
                    }
                    else
                    {
                        m_inventoryEpc.EmSensor = 0;
                    }

                    if (this.chkEPC2V2.Checked)
                    {
                        // Random.Next has an exclusive upper bound, so this yields a value from 1
                        // to 254, never 0. Zero is what marks the option as off, and AddAllValues
                        // checks for non-zero. The exact value differs on every save.
                        m_inventoryEpc.DesEcb = (byte)new Random().Next(1, 0xFF);
                    }
                    else
                    {
                        m_inventoryEpc.DesEcb = 0;
                    }

                    if (this.chkFastId.Checked)
                    {
                        m_inventoryEpc.FastId = 1;
                    }
                    else
                    {
                        m_inventoryEpc.FastId = 0;
                    }

                    if (this.chkEPC2V2Tagfoucs.Checked)
                    {
                        m_inventoryEpc.TagFoucs = 1;
                    }
                    else
                    {
                        m_inventoryEpc.TagFoucs = 0;
                    }

                    // Index 0 is stored as 0xFF, meaning off. Indices 1 and 2 are stored as is.
                    if (this.cmbEPC2V2LPM.SelectedIndex >= 1)
                    {
                        // Index 1 or 2 is stored as is, and AddAllValues reads it back as the same
                        // combo index.
                        m_inventoryEpc.QuanrayMode = (byte)this.cmbEPC2V2LPM.SelectedIndex;
                    }
                    else
                    {
                        // Index 0 and no selection (-1) both end up as 0xFF.
                        m_inventoryEpc.QuanrayMode = 0xFF;
                    }
                    #endregion

                    #region 保存标签特殊参数
                    if (this.chkEPC2V2MultiFilter.Checked)
                    {
                        m_inventoryEpc.EnableMutiFilter = 1;
                    }
                    else
                    {
                        m_inventoryEpc.EnableMutiFilter = 0;
                    }

                    if (this.chkEPC2V2Authenticate.Checked)
                    {
                        m_inventoryEpc.Epc_2v2_authenticate = 1;
                    }
                    else
                    {
                        m_inventoryEpc.Epc_2v2_authenticate = 0;
                    }

                    if (this.chbNxpEAS.Checked)
                    {
                        m_inventoryEpc.NxpEasAlarm = 1;
                    }
                    else
                    {
                        // 255 marks off for this field and for NfkTEMP below. This matches the
                        // checks in AddAllValues.
                        m_inventoryEpc.NxpEasAlarm = 255;
                    }

                    if (this.ckbNxpTestTemp.Checked)
                    {
                        // A ticked box writes 1. AddAllValues would tick it again for any value
                        // but 255.
                        m_inventoryEpc.NfkTEMP = 1;
                    }
                    else
                    {
                        m_inventoryEpc.NfkTEMP = 255;
                    }
                    #endregion

                    // The config keeps the whole object as a binary-serialised hex string. Any
                    // type change to MsgBaseInventoryEpc can make older saved values fail to
                    // deserialise on load, and that failure is swallowed.
                    string sInventoryValue = Util.BytesToHexString(Helper.SerializeHelper.SerializeToBinary(m_inventoryEpc));

                    // An empty string leaves the previous config value in place.
                    if (!String.IsNullOrEmpty(sInventoryValue))
                    {
                        // AppConfigControl.Instance is shared, so the next dialog opened loads
                        // this value in AddAllValues.
                        AppConfigControl.Instance.MsgBaseInventoryEpc = sInventoryValue;
                    }

                    // bRet is true even when the serialised string came out empty and nothing was
                    // written to the config.
                    bRet = true;
                }
            }
            catch (Exception)
            {

            }

            // Read by btnConfirm_Click, the only caller in this form.
            return bRet;

        }
        #endregion

        /// <summary>
        /// The dialog only closes with OK when every field parsed. Otherwise it stays open and
        /// shows a tip for 2000 ms, so the user can correct the input.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Once the dialog returns OK, the caller can read the edited values straight from the
            // object it passed in.
            if (SaveAllValues())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // StringTip.AddInvalid is shown for every kind of failure, so the tip does not say
                // which field failed to parse.
                ShowTip(StringTip.AddInvalid, 2000);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel undoes nothing. Values that AddAllValues copied from the config into the
            // caller's object at Shown stay in place, as do any fields a failed save had already
            // assigned.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The default bit pointer depends on the filter choice. Index 1, which is Area 0, moves
        /// the default 32 to 40, but leaves any custom value alone. Every other index forces the
        /// pointer back to 32 and discards what was typed.
        /// </summary>
        private void cmbSession_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same handler is also attached to cmbEPC2V2LPM. This check makes it do nothing
            // for that combo, so changing the LPM mode never touches txtFilterPtr.
            if (sender != this.cmbSession)
            {
                return;
            }

            // For example, with the pointer at 32, picking index 1 changes it to 40. Picking index
            // 2 then sets it back to 32, and picking index 1 again gives 40 once more.
            if (this.cmbSession.SelectedIndex == 1)
            {
                if (this.txtFilterPtr.Text.Trim().Equals("32"))
                {
                    this.txtFilterPtr.Text = "40";
                }
            }
            else
            {
                this.txtFilterPtr.Text = "32";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is only disposed when disposing is true, that is, from Dispose() and
            // not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds the filter group, the tab control and the button panel, and takes text, sizes and
        /// positions from the form's resources. It also wires the Shown, button Click and
        /// SelectedIndexChanged handlers. The Shown hookup is what triggers AddAllValues.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEpcCustomRead));
            this.superTabControlMain = new DevComponents.DotNetBar.SuperTabControl();
            this.panelOther = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chbNxpEAS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbNxpTestTemp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEPC2V2MultiFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTagSpecial = new DevComponents.DotNetBar.LabelX();
            this.chkEPC2V2Authenticate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEPC2V2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkQT3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkQT2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEPC2V2Tagfoucs = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFastId = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbEPC2V2LPM = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemLpm0 = new DevComponents.Editors.ComboItem();
            this.comboItemLpm1 = new DevComponents.Editors.ComboItem();
            this.comboItemLpm2 = new DevComponents.Editors.ComboItem();
            this.chkQT1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkPassWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabOther = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTid = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtTidByteLen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTid1 = new DevComponents.DotNetBar.LabelX();
            this.lblTid2 = new DevComponents.DotNetBar.LabelX();
            this.cmbTidMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemTidMode0 = new DevComponents.Editors.ComboItem();
            this.comboItemTidMode1 = new DevComponents.Editors.ComboItem();
            this.chkReadTid = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabTid = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEmpty1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelPreFilter = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chkPreFiter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPreFilter1 = new DevComponents.DotNetBar.LabelX();
            this.lblPreFilter2 = new DevComponents.DotNetBar.LabelX();
            this.lblPreFilter3 = new DevComponents.DotNetBar.LabelX();
            this.lblPreFilter4 = new DevComponents.DotNetBar.LabelX();
            this.txtPreFilterTarget = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPreFilterAction = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPreFilterPtr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPreFilterData0 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbPreFilterArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemPreArea0 = new DevComponents.Editors.ComboItem();
            this.comboItemPreArea1 = new DevComponents.Editors.ComboItem();
            this.comboItemPreArea2 = new DevComponents.Editors.ComboItem();
            this.comboItemPreArea3 = new DevComponents.Editors.ComboItem();
            this.comboItemPreArea4 = new DevComponents.Editors.ComboItem();
            this.tabPreFilter = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEpc = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chkReadEPC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtReadEPCPtr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReadEPCByteLen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEpc1 = new DevComponents.DotNetBar.LabelX();
            this.lblEpc2 = new DevComponents.DotNetBar.LabelX();
            this.tabEpc = new DevComponents.DotNetBar.SuperTabItem();
            this.panelWrite = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lblWrite1 = new DevComponents.DotNetBar.LabelX();
            this.lblWrite2 = new DevComponents.DotNetBar.LabelX();
            this.lblWrite3 = new DevComponents.DotNetBar.LabelX();
            this.cmbWriteBank = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemBank0 = new DevComponents.Editors.ComboItem();
            this.comboItemBank1 = new DevComponents.Editors.ComboItem();
            this.comboItemBank2 = new DevComponents.Editors.ComboItem();
            this.comboItemBank3 = new DevComponents.Editors.ComboItem();
            this.txtWriteData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtWritePtr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkWrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabWrite = new DevComponents.DotNetBar.SuperTabItem();
            this.panelReserve = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtReadReserveAddr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReadReserveByteLen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblReserve1 = new DevComponents.DotNetBar.LabelX();
            this.lblReserve2 = new DevComponents.DotNetBar.LabelX();
            this.chkReadRevertData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabReserve = new DevComponents.DotNetBar.SuperTabItem();
            this.panelUser = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.txtReadUserAddr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtReadUserByteLen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUser1 = new DevComponents.DotNetBar.LabelX();
            this.lblUser2 = new DevComponents.DotNetBar.LabelX();
            this.chkReadUserData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabUser = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEmpty2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.lblFilter1 = new DevComponents.DotNetBar.LabelX();
            this.lblFilter2 = new DevComponents.DotNetBar.LabelX();
            this.txtCRC = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFilter3 = new DevComponents.DotNetBar.LabelX();
            this.lblFilter4 = new DevComponents.DotNetBar.LabelX();
            this.txtRssi = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFilterData0 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFilter5 = new DevComponents.DotNetBar.LabelX();
            this.txtKillPas = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFilterPtr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbSession = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemFilter0 = new DevComponents.Editors.ComboItem();
            this.comboItemFilter2 = new DevComponents.Editors.ComboItem();
            this.comboItemFilter3 = new DevComponents.Editors.ComboItem();
            this.comboItemFilter4 = new DevComponents.Editors.ComboItem();
            this.comboItemFilter1 = new DevComponents.Editors.ComboItem();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlMain)).BeginInit();
            this.superTabControlMain.SuspendLayout();
            this.panelOther.SuspendLayout();
            this.panelTid.SuspendLayout();
            this.panelPreFilter.SuspendLayout();
            this.panelEpc.SuspendLayout();
            this.panelWrite.SuspendLayout();
            this.panelReserve.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControlMain
            // 
            this.superTabControlMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.superTabControlMain.ControlBox.CloseBox.Name = "";
            this.superTabControlMain.ControlBox.MenuBox.Name = "";
            this.superTabControlMain.ControlBox.Name = "";
            this.superTabControlMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControlMain.ControlBox.MenuBox,
            this.superTabControlMain.ControlBox.CloseBox});
            this.superTabControlMain.Controls.Add(this.panelTid);
            this.superTabControlMain.Controls.Add(this.panelOther);
            this.superTabControlMain.Controls.Add(this.panelEmpty1);
            this.superTabControlMain.Controls.Add(this.panelPreFilter);
            this.superTabControlMain.Controls.Add(this.panelEpc);
            this.superTabControlMain.Controls.Add(this.panelWrite);
            this.superTabControlMain.Controls.Add(this.panelReserve);
            this.superTabControlMain.Controls.Add(this.panelUser);
            this.superTabControlMain.Controls.Add(this.panelEmpty2);
            resources.ApplyResources(this.superTabControlMain, "superTabControlMain");
            this.superTabControlMain.ForeColor = System.Drawing.Color.Black;
            this.superTabControlMain.Name = "superTabControlMain";
            this.superTabControlMain.ReorderTabsEnabled = true;
            this.superTabControlMain.SelectedTabIndex = 0;
            this.superTabControlMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabTid,
            this.tabUser,
            this.tabReserve,
            this.tabOther,
            this.tabEpc,
            this.tabWrite,
            this.tabPreFilter});
            this.superTabControlMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            // 
            // panelOther
            // 
            this.panelOther.Controls.Add(this.chbNxpEAS);
            this.panelOther.Controls.Add(this.ckbNxpTestTemp);
            this.panelOther.Controls.Add(this.chkEPC2V2MultiFilter);
            this.panelOther.Controls.Add(this.lblTagSpecial);
            this.panelOther.Controls.Add(this.chkEPC2V2Authenticate);
            this.panelOther.Controls.Add(this.chkEPC2V2);
            this.panelOther.Controls.Add(this.chkQT3);
            this.panelOther.Controls.Add(this.chkQT2);
            this.panelOther.Controls.Add(this.chkEPC2V2Tagfoucs);
            this.panelOther.Controls.Add(this.chkFastId);
            this.panelOther.Controls.Add(this.cmbEPC2V2LPM);
            this.panelOther.Controls.Add(this.chkQT1);
            this.panelOther.Controls.Add(this.txtPwd);
            this.panelOther.Controls.Add(this.chkPassWord);
            resources.ApplyResources(this.panelOther, "panelOther");
            this.panelOther.Name = "panelOther";
            this.panelOther.TabItem = this.tabOther;
            // 
            // chbNxpEAS
            // 
            this.chbNxpEAS.BackColor = System.Drawing.Color.Transparent;
            this.chbNxpEAS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbNxpEAS, "chbNxpEAS");
            this.chbNxpEAS.ForeColor = System.Drawing.Color.Black;
            this.chbNxpEAS.Name = "chbNxpEAS";
            this.chbNxpEAS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // ckbNxpTestTemp
            // 
            this.ckbNxpTestTemp.BackColor = System.Drawing.Color.Transparent;
            this.ckbNxpTestTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.ckbNxpTestTemp, "ckbNxpTestTemp");
            this.ckbNxpTestTemp.ForeColor = System.Drawing.Color.Black;
            this.ckbNxpTestTemp.Name = "ckbNxpTestTemp";
            this.ckbNxpTestTemp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkEPC2V2MultiFilter
            // 
            this.chkEPC2V2MultiFilter.BackColor = System.Drawing.Color.Transparent;
            this.chkEPC2V2MultiFilter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkEPC2V2MultiFilter, "chkEPC2V2MultiFilter");
            this.chkEPC2V2MultiFilter.ForeColor = System.Drawing.Color.Black;
            this.chkEPC2V2MultiFilter.Name = "chkEPC2V2MultiFilter";
            this.chkEPC2V2MultiFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblTagSpecial
            // 
            this.lblTagSpecial.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblTagSpecial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagSpecial.FontBold = true;
            this.lblTagSpecial.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTagSpecial, "lblTagSpecial");
            this.lblTagSpecial.Name = "lblTagSpecial";
            // 
            // chkEPC2V2Authenticate
            // 
            this.chkEPC2V2Authenticate.BackColor = System.Drawing.Color.Transparent;
            this.chkEPC2V2Authenticate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkEPC2V2Authenticate, "chkEPC2V2Authenticate");
            this.chkEPC2V2Authenticate.ForeColor = System.Drawing.Color.Black;
            this.chkEPC2V2Authenticate.Name = "chkEPC2V2Authenticate";
            this.chkEPC2V2Authenticate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkEPC2V2
            // 
            this.chkEPC2V2.BackColor = System.Drawing.Color.Transparent;
            this.chkEPC2V2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkEPC2V2, "chkEPC2V2");
            this.chkEPC2V2.ForeColor = System.Drawing.Color.Black;
            this.chkEPC2V2.Name = "chkEPC2V2";
            this.chkEPC2V2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkQT3
            // 
            this.chkQT3.BackColor = System.Drawing.Color.Transparent;
            this.chkQT3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkQT3, "chkQT3");
            this.chkQT3.ForeColor = System.Drawing.Color.Black;
            this.chkQT3.Name = "chkQT3";
            this.chkQT3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkQT2
            // 
            this.chkQT2.BackColor = System.Drawing.Color.Transparent;
            this.chkQT2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkQT2, "chkQT2");
            this.chkQT2.ForeColor = System.Drawing.Color.Black;
            this.chkQT2.Name = "chkQT2";
            this.chkQT2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkEPC2V2Tagfoucs
            // 
            this.chkEPC2V2Tagfoucs.BackColor = System.Drawing.Color.Transparent;
            this.chkEPC2V2Tagfoucs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkEPC2V2Tagfoucs, "chkEPC2V2Tagfoucs");
            this.chkEPC2V2Tagfoucs.ForeColor = System.Drawing.Color.Black;
            this.chkEPC2V2Tagfoucs.Name = "chkEPC2V2Tagfoucs";
            this.chkEPC2V2Tagfoucs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkFastId
            // 
            this.chkFastId.BackColor = System.Drawing.Color.Transparent;
            this.chkFastId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkFastId, "chkFastId");
            this.chkFastId.ForeColor = System.Drawing.Color.Black;
            this.chkFastId.Name = "chkFastId";
            this.chkFastId.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cmbEPC2V2LPM
            // 
            this.cmbEPC2V2LPM.DisplayMember = "Text";
            this.cmbEPC2V2LPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEPC2V2LPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEPC2V2LPM.ForeColor = System.Drawing.Color.Black;
            this.cmbEPC2V2LPM.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEPC2V2LPM, "cmbEPC2V2LPM");
            this.cmbEPC2V2LPM.Items.AddRange(new object[] {
            this.comboItemLpm0,
            this.comboItemLpm1,
            this.comboItemLpm2});
            this.cmbEPC2V2LPM.Name = "cmbEPC2V2LPM";
            this.cmbEPC2V2LPM.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbEPC2V2LPM.SelectedIndexChanged += new System.EventHandler(this.cmbSession_SelectedIndexChanged);
            // 
            // comboItemLpm0
            // 
            resources.ApplyResources(this.comboItemLpm0, "comboItemLpm0");
            // 
            // comboItemLpm1
            // 
            resources.ApplyResources(this.comboItemLpm1, "comboItemLpm1");
            // 
            // comboItemLpm2
            // 
            resources.ApplyResources(this.comboItemLpm2, "comboItemLpm2");
            // 
            // chkQT1
            // 
            this.chkQT1.BackColor = System.Drawing.Color.Transparent;
            this.chkQT1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkQT1, "chkQT1");
            this.chkQT1.ForeColor = System.Drawing.Color.Black;
            this.chkQT1.Name = "chkQT1";
            this.chkQT1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.Border.Class = "TextBoxBorder";
            this.txtPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPwd.DisabledBackColor = System.Drawing.Color.White;
            this.txtPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PreventEnterBeep = true;
            // 
            // chkPassWord
            // 
            this.chkPassWord.BackColor = System.Drawing.Color.Transparent;
            this.chkPassWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkPassWord, "chkPassWord");
            this.chkPassWord.ForeColor = System.Drawing.Color.Black;
            this.chkPassWord.Name = "chkPassWord";
            this.chkPassWord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabOther
            // 
            this.tabOther.AttachedControl = this.panelOther;
            this.tabOther.GlobalItem = false;
            this.tabOther.Name = "tabOther";
            resources.ApplyResources(this.tabOther, "tabOther");
            // 
            // panelTid
            // 
            this.panelTid.Controls.Add(this.txtTidByteLen);
            this.panelTid.Controls.Add(this.lblTid1);
            this.panelTid.Controls.Add(this.lblTid2);
            this.panelTid.Controls.Add(this.cmbTidMode);
            this.panelTid.Controls.Add(this.chkReadTid);
            resources.ApplyResources(this.panelTid, "panelTid");
            this.panelTid.Name = "panelTid";
            this.panelTid.TabItem = this.tabTid;
            // 
            // txtTidByteLen
            // 
            this.txtTidByteLen.BackColor = System.Drawing.Color.White;
            this.txtTidByteLen.Border.Class = "TextBoxBorder";
            this.txtTidByteLen.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTidByteLen.DisabledBackColor = System.Drawing.Color.White;
            this.txtTidByteLen.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtTidByteLen, "txtTidByteLen");
            this.txtTidByteLen.Name = "txtTidByteLen";
            this.txtTidByteLen.PreventEnterBeep = true;
            // 
            // lblTid1
            // 
            this.lblTid1.BackColor = System.Drawing.Color.Transparent;
            this.lblTid1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTid1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTid1, "lblTid1");
            this.lblTid1.Name = "lblTid1";
            // 
            // lblTid2
            // 
            this.lblTid2.BackColor = System.Drawing.Color.Transparent;
            this.lblTid2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTid2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTid2, "lblTid2");
            this.lblTid2.Name = "lblTid2";
            // 
            // cmbTidMode
            // 
            this.cmbTidMode.DisplayMember = "Text";
            this.cmbTidMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTidMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTidMode.ForeColor = System.Drawing.Color.Black;
            this.cmbTidMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTidMode, "cmbTidMode");
            this.cmbTidMode.Items.AddRange(new object[] {
            this.comboItemTidMode0,
            this.comboItemTidMode1});
            this.cmbTidMode.Name = "cmbTidMode";
            this.cmbTidMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItemTidMode0
            // 
            resources.ApplyResources(this.comboItemTidMode0, "comboItemTidMode0");
            // 
            // comboItemTidMode1
            // 
            resources.ApplyResources(this.comboItemTidMode1, "comboItemTidMode1");
            // 
            // chkReadTid
            // 
            this.chkReadTid.BackColor = System.Drawing.Color.Transparent;
            this.chkReadTid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkReadTid, "chkReadTid");
            this.chkReadTid.ForeColor = System.Drawing.Color.Black;
            this.chkReadTid.Name = "chkReadTid";
            this.chkReadTid.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabTid
            // 
            this.tabTid.AttachedControl = this.panelTid;
            this.tabTid.GlobalItem = false;
            this.tabTid.Name = "tabTid";
            resources.ApplyResources(this.tabTid, "tabTid");
            // 
            // panelEmpty1
            // 
            resources.ApplyResources(this.panelEmpty1, "panelEmpty1");
            this.panelEmpty1.Name = "panelEmpty1";
            // 
            // panelPreFilter
            // 
            this.panelPreFilter.Controls.Add(this.chkPreFiter);
            this.panelPreFilter.Controls.Add(this.lblPreFilter1);
            this.panelPreFilter.Controls.Add(this.lblPreFilter2);
            this.panelPreFilter.Controls.Add(this.lblPreFilter3);
            this.panelPreFilter.Controls.Add(this.lblPreFilter4);
            this.panelPreFilter.Controls.Add(this.txtPreFilterTarget);
            this.panelPreFilter.Controls.Add(this.txtPreFilterAction);
            this.panelPreFilter.Controls.Add(this.txtPreFilterPtr);
            this.panelPreFilter.Controls.Add(this.txtPreFilterData0);
            this.panelPreFilter.Controls.Add(this.cmbPreFilterArea);
            resources.ApplyResources(this.panelPreFilter, "panelPreFilter");
            this.panelPreFilter.Name = "panelPreFilter";
            this.panelPreFilter.TabItem = this.tabPreFilter;
            // 
            // chkPreFiter
            // 
            this.chkPreFiter.BackColor = System.Drawing.Color.Transparent;
            this.chkPreFiter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkPreFiter, "chkPreFiter");
            this.chkPreFiter.ForeColor = System.Drawing.Color.Black;
            this.chkPreFiter.Name = "chkPreFiter";
            this.chkPreFiter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblPreFilter1
            // 
            this.lblPreFilter1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPreFilter1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreFilter1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPreFilter1, "lblPreFilter1");
            this.lblPreFilter1.Name = "lblPreFilter1";
            // 
            // lblPreFilter2
            // 
            this.lblPreFilter2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPreFilter2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreFilter2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPreFilter2, "lblPreFilter2");
            this.lblPreFilter2.Name = "lblPreFilter2";
            // 
            // lblPreFilter3
            // 
            this.lblPreFilter3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPreFilter3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreFilter3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPreFilter3, "lblPreFilter3");
            this.lblPreFilter3.Name = "lblPreFilter3";
            // 
            // lblPreFilter4
            // 
            this.lblPreFilter4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPreFilter4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreFilter4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPreFilter4, "lblPreFilter4");
            this.lblPreFilter4.Name = "lblPreFilter4";
            // 
            // txtPreFilterTarget
            // 
            this.txtPreFilterTarget.BackColor = System.Drawing.Color.White;
            this.txtPreFilterTarget.Border.Class = "TextBoxBorder";
            this.txtPreFilterTarget.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPreFilterTarget.DisabledBackColor = System.Drawing.Color.White;
            this.txtPreFilterTarget.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPreFilterTarget, "txtPreFilterTarget");
            this.txtPreFilterTarget.Name = "txtPreFilterTarget";
            this.txtPreFilterTarget.PreventEnterBeep = true;
            // 
            // txtPreFilterAction
            // 
            this.txtPreFilterAction.BackColor = System.Drawing.Color.White;
            this.txtPreFilterAction.Border.Class = "TextBoxBorder";
            this.txtPreFilterAction.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPreFilterAction.DisabledBackColor = System.Drawing.Color.White;
            this.txtPreFilterAction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPreFilterAction, "txtPreFilterAction");
            this.txtPreFilterAction.Name = "txtPreFilterAction";
            this.txtPreFilterAction.PreventEnterBeep = true;
            // 
            // txtPreFilterPtr
            // 
            this.txtPreFilterPtr.BackColor = System.Drawing.Color.White;
            this.txtPreFilterPtr.Border.Class = "TextBoxBorder";
            this.txtPreFilterPtr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPreFilterPtr.DisabledBackColor = System.Drawing.Color.White;
            this.txtPreFilterPtr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPreFilterPtr, "txtPreFilterPtr");
            this.txtPreFilterPtr.Name = "txtPreFilterPtr";
            this.txtPreFilterPtr.PreventEnterBeep = true;
            // 
            // txtPreFilterData0
            // 
            this.txtPreFilterData0.BackColor = System.Drawing.Color.White;
            this.txtPreFilterData0.Border.Class = "TextBoxBorder";
            this.txtPreFilterData0.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPreFilterData0.DisabledBackColor = System.Drawing.Color.White;
            this.txtPreFilterData0.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPreFilterData0, "txtPreFilterData0");
            this.txtPreFilterData0.Name = "txtPreFilterData0";
            this.txtPreFilterData0.PreventEnterBeep = true;
            // 
            // cmbPreFilterArea
            // 
            this.cmbPreFilterArea.DisplayMember = "Text";
            this.cmbPreFilterArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPreFilterArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPreFilterArea.ForeColor = System.Drawing.Color.Black;
            this.cmbPreFilterArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPreFilterArea, "cmbPreFilterArea");
            this.cmbPreFilterArea.Items.AddRange(new object[] {
            this.comboItemPreArea0,
            this.comboItemPreArea1,
            this.comboItemPreArea2,
            this.comboItemPreArea3,
            this.comboItemPreArea4});
            this.cmbPreFilterArea.Name = "cmbPreFilterArea";
            this.cmbPreFilterArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItemPreArea0
            // 
            resources.ApplyResources(this.comboItemPreArea0, "comboItemPreArea0");
            // 
            // comboItemPreArea1
            // 
            resources.ApplyResources(this.comboItemPreArea1, "comboItemPreArea1");
            // 
            // comboItemPreArea2
            // 
            resources.ApplyResources(this.comboItemPreArea2, "comboItemPreArea2");
            // 
            // comboItemPreArea3
            // 
            resources.ApplyResources(this.comboItemPreArea3, "comboItemPreArea3");
            // 
            // comboItemPreArea4
            // 
            resources.ApplyResources(this.comboItemPreArea4, "comboItemPreArea4");
            // 
            // tabPreFilter
            // 
            this.tabPreFilter.AttachedControl = this.panelPreFilter;
            this.tabPreFilter.GlobalItem = false;
            this.tabPreFilter.Name = "tabPreFilter";
            resources.ApplyResources(this.tabPreFilter, "tabPreFilter");
            // 
            // panelEpc
            // 
            this.panelEpc.Controls.Add(this.chkReadEPC);
            this.panelEpc.Controls.Add(this.txtReadEPCPtr);
            this.panelEpc.Controls.Add(this.txtReadEPCByteLen);
            this.panelEpc.Controls.Add(this.lblEpc1);
            this.panelEpc.Controls.Add(this.lblEpc2);
            resources.ApplyResources(this.panelEpc, "panelEpc");
            this.panelEpc.Name = "panelEpc";
            this.panelEpc.TabItem = this.tabEpc;
            // 
            // chkReadEPC
            // 
            this.chkReadEPC.BackColor = System.Drawing.Color.Transparent;
            this.chkReadEPC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkReadEPC, "chkReadEPC");
            this.chkReadEPC.ForeColor = System.Drawing.Color.Black;
            this.chkReadEPC.Name = "chkReadEPC";
            this.chkReadEPC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // txtReadEPCPtr
            // 
            this.txtReadEPCPtr.BackColor = System.Drawing.Color.White;
            this.txtReadEPCPtr.Border.Class = "TextBoxBorder";
            this.txtReadEPCPtr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadEPCPtr.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadEPCPtr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadEPCPtr, "txtReadEPCPtr");
            this.txtReadEPCPtr.Name = "txtReadEPCPtr";
            this.txtReadEPCPtr.PreventEnterBeep = true;
            // 
            // txtReadEPCByteLen
            // 
            this.txtReadEPCByteLen.BackColor = System.Drawing.Color.White;
            this.txtReadEPCByteLen.Border.Class = "TextBoxBorder";
            this.txtReadEPCByteLen.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadEPCByteLen.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadEPCByteLen.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadEPCByteLen, "txtReadEPCByteLen");
            this.txtReadEPCByteLen.Name = "txtReadEPCByteLen";
            this.txtReadEPCByteLen.PreventEnterBeep = true;
            // 
            // lblEpc1
            // 
            this.lblEpc1.BackColor = System.Drawing.Color.Transparent;
            this.lblEpc1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEpc1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEpc1, "lblEpc1");
            this.lblEpc1.Name = "lblEpc1";
            // 
            // lblEpc2
            // 
            this.lblEpc2.BackColor = System.Drawing.Color.Transparent;
            this.lblEpc2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEpc2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEpc2, "lblEpc2");
            this.lblEpc2.Name = "lblEpc2";
            // 
            // tabEpc
            // 
            this.tabEpc.AttachedControl = this.panelEpc;
            this.tabEpc.GlobalItem = false;
            this.tabEpc.Name = "tabEpc";
            resources.ApplyResources(this.tabEpc, "tabEpc");
            // 
            // panelWrite
            // 
            this.panelWrite.Controls.Add(this.lblWrite1);
            this.panelWrite.Controls.Add(this.lblWrite2);
            this.panelWrite.Controls.Add(this.lblWrite3);
            this.panelWrite.Controls.Add(this.cmbWriteBank);
            this.panelWrite.Controls.Add(this.txtWriteData);
            this.panelWrite.Controls.Add(this.txtWritePtr);
            this.panelWrite.Controls.Add(this.chkWrite);
            resources.ApplyResources(this.panelWrite, "panelWrite");
            this.panelWrite.Name = "panelWrite";
            this.panelWrite.TabItem = this.tabWrite;
            // 
            // lblWrite1
            // 
            this.lblWrite1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblWrite1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblWrite1, "lblWrite1");
            this.lblWrite1.ForeColor = System.Drawing.Color.Black;
            this.lblWrite1.Name = "lblWrite1";
            // 
            // lblWrite2
            // 
            this.lblWrite2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblWrite2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblWrite2, "lblWrite2");
            this.lblWrite2.ForeColor = System.Drawing.Color.Black;
            this.lblWrite2.Name = "lblWrite2";
            // 
            // lblWrite3
            // 
            this.lblWrite3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblWrite3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblWrite3, "lblWrite3");
            this.lblWrite3.ForeColor = System.Drawing.Color.Black;
            this.lblWrite3.Name = "lblWrite3";
            // 
            // cmbWriteBank
            // 
            this.cmbWriteBank.DisplayMember = "Text";
            this.cmbWriteBank.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWriteBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteBank.ForeColor = System.Drawing.Color.Black;
            this.cmbWriteBank.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWriteBank, "cmbWriteBank");
            this.cmbWriteBank.Items.AddRange(new object[] {
            this.comboItemBank0,
            this.comboItemBank1,
            this.comboItemBank2,
            this.comboItemBank3});
            this.cmbWriteBank.Name = "cmbWriteBank";
            this.cmbWriteBank.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItemBank0
            // 
            resources.ApplyResources(this.comboItemBank0, "comboItemBank0");
            // 
            // comboItemBank1
            // 
            resources.ApplyResources(this.comboItemBank1, "comboItemBank1");
            // 
            // comboItemBank2
            // 
            resources.ApplyResources(this.comboItemBank2, "comboItemBank2");
            // 
            // comboItemBank3
            // 
            resources.ApplyResources(this.comboItemBank3, "comboItemBank3");
            // 
            // txtWriteData
            // 
            this.txtWriteData.BackColor = System.Drawing.Color.White;
            this.txtWriteData.Border.Class = "TextBoxBorder";
            this.txtWriteData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWriteData.DisabledBackColor = System.Drawing.Color.White;
            this.txtWriteData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtWriteData, "txtWriteData");
            this.txtWriteData.Name = "txtWriteData";
            this.txtWriteData.PreventEnterBeep = true;
            // 
            // txtWritePtr
            // 
            this.txtWritePtr.BackColor = System.Drawing.Color.White;
            this.txtWritePtr.Border.Class = "TextBoxBorder";
            this.txtWritePtr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWritePtr.DisabledBackColor = System.Drawing.Color.White;
            this.txtWritePtr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtWritePtr, "txtWritePtr");
            this.txtWritePtr.Name = "txtWritePtr";
            this.txtWritePtr.PreventEnterBeep = true;
            // 
            // chkWrite
            // 
            this.chkWrite.BackColor = System.Drawing.Color.Transparent;
            this.chkWrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkWrite, "chkWrite");
            this.chkWrite.ForeColor = System.Drawing.Color.Black;
            this.chkWrite.Name = "chkWrite";
            this.chkWrite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabWrite
            // 
            this.tabWrite.AttachedControl = this.panelWrite;
            this.tabWrite.GlobalItem = false;
            this.tabWrite.Name = "tabWrite";
            resources.ApplyResources(this.tabWrite, "tabWrite");
            this.tabWrite.Visible = false;
            // 
            // panelReserve
            // 
            this.panelReserve.Controls.Add(this.txtReadReserveAddr);
            this.panelReserve.Controls.Add(this.txtReadReserveByteLen);
            this.panelReserve.Controls.Add(this.lblReserve1);
            this.panelReserve.Controls.Add(this.lblReserve2);
            this.panelReserve.Controls.Add(this.chkReadRevertData);
            resources.ApplyResources(this.panelReserve, "panelReserve");
            this.panelReserve.Name = "panelReserve";
            this.panelReserve.TabItem = this.tabReserve;
            // 
            // txtReadReserveAddr
            // 
            this.txtReadReserveAddr.BackColor = System.Drawing.Color.White;
            this.txtReadReserveAddr.Border.Class = "TextBoxBorder";
            this.txtReadReserveAddr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadReserveAddr.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadReserveAddr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadReserveAddr, "txtReadReserveAddr");
            this.txtReadReserveAddr.Name = "txtReadReserveAddr";
            this.txtReadReserveAddr.PreventEnterBeep = true;
            // 
            // txtReadReserveByteLen
            // 
            this.txtReadReserveByteLen.BackColor = System.Drawing.Color.White;
            this.txtReadReserveByteLen.Border.Class = "TextBoxBorder";
            this.txtReadReserveByteLen.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadReserveByteLen.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadReserveByteLen.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadReserveByteLen, "txtReadReserveByteLen");
            this.txtReadReserveByteLen.Name = "txtReadReserveByteLen";
            this.txtReadReserveByteLen.PreventEnterBeep = true;
            // 
            // lblReserve1
            // 
            this.lblReserve1.BackColor = System.Drawing.Color.Transparent;
            this.lblReserve1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReserve1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblReserve1, "lblReserve1");
            this.lblReserve1.Name = "lblReserve1";
            // 
            // lblReserve2
            // 
            this.lblReserve2.BackColor = System.Drawing.Color.Transparent;
            this.lblReserve2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReserve2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblReserve2, "lblReserve2");
            this.lblReserve2.Name = "lblReserve2";
            // 
            // chkReadRevertData
            // 
            this.chkReadRevertData.BackColor = System.Drawing.Color.Transparent;
            this.chkReadRevertData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkReadRevertData, "chkReadRevertData");
            this.chkReadRevertData.ForeColor = System.Drawing.Color.Black;
            this.chkReadRevertData.Name = "chkReadRevertData";
            this.chkReadRevertData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabReserve
            // 
            this.tabReserve.AttachedControl = this.panelReserve;
            this.tabReserve.GlobalItem = false;
            this.tabReserve.Name = "tabReserve";
            resources.ApplyResources(this.tabReserve, "tabReserve");
            // 
            // panelUser
            // 
            this.panelUser.Controls.Add(this.txtReadUserAddr);
            this.panelUser.Controls.Add(this.txtReadUserByteLen);
            this.panelUser.Controls.Add(this.lblUser1);
            this.panelUser.Controls.Add(this.lblUser2);
            this.panelUser.Controls.Add(this.chkReadUserData);
            resources.ApplyResources(this.panelUser, "panelUser");
            this.panelUser.Name = "panelUser";
            this.panelUser.TabItem = this.tabUser;
            // 
            // txtReadUserAddr
            // 
            this.txtReadUserAddr.BackColor = System.Drawing.Color.White;
            this.txtReadUserAddr.Border.Class = "TextBoxBorder";
            this.txtReadUserAddr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadUserAddr.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadUserAddr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadUserAddr, "txtReadUserAddr");
            this.txtReadUserAddr.Name = "txtReadUserAddr";
            this.txtReadUserAddr.PreventEnterBeep = true;
            // 
            // txtReadUserByteLen
            // 
            this.txtReadUserByteLen.BackColor = System.Drawing.Color.White;
            this.txtReadUserByteLen.Border.Class = "TextBoxBorder";
            this.txtReadUserByteLen.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReadUserByteLen.DisabledBackColor = System.Drawing.Color.White;
            this.txtReadUserByteLen.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtReadUserByteLen, "txtReadUserByteLen");
            this.txtReadUserByteLen.Name = "txtReadUserByteLen";
            this.txtReadUserByteLen.PreventEnterBeep = true;
            // 
            // lblUser1
            // 
            this.lblUser1.BackColor = System.Drawing.Color.Transparent;
            this.lblUser1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUser1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblUser1, "lblUser1");
            this.lblUser1.Name = "lblUser1";
            // 
            // lblUser2
            // 
            this.lblUser2.BackColor = System.Drawing.Color.Transparent;
            this.lblUser2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUser2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblUser2, "lblUser2");
            this.lblUser2.Name = "lblUser2";
            // 
            // chkReadUserData
            // 
            this.chkReadUserData.BackColor = System.Drawing.Color.Transparent;
            this.chkReadUserData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkReadUserData, "chkReadUserData");
            this.chkReadUserData.ForeColor = System.Drawing.Color.Black;
            this.chkReadUserData.Name = "chkReadUserData";
            this.chkReadUserData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabUser
            // 
            this.tabUser.AttachedControl = this.panelUser;
            this.tabUser.GlobalItem = false;
            this.tabUser.Name = "tabUser";
            resources.ApplyResources(this.tabUser, "tabUser");
            // 
            // panelEmpty2
            // 
            resources.ApplyResources(this.panelEmpty2, "panelEmpty2");
            this.panelEmpty2.Name = "panelEmpty2";
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grpFilter.Controls.Add(this.lblFilter1);
            this.grpFilter.Controls.Add(this.lblFilter2);
            this.grpFilter.Controls.Add(this.txtCRC);
            this.grpFilter.Controls.Add(this.lblFilter3);
            this.grpFilter.Controls.Add(this.lblFilter4);
            this.grpFilter.Controls.Add(this.txtRssi);
            this.grpFilter.Controls.Add(this.txtFilterData0);
            this.grpFilter.Controls.Add(this.lblFilter5);
            this.grpFilter.Controls.Add(this.txtKillPas);
            this.grpFilter.Controls.Add(this.txtFilterPtr);
            this.grpFilter.Controls.Add(this.cmbSession);
            resources.ApplyResources(this.grpFilter, "grpFilter");
            this.grpFilter.ForeColor = System.Drawing.Color.Black;
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.TabStop = false;
            // 
            // lblFilter1
            // 
            this.lblFilter1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblFilter1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilter1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFilter1, "lblFilter1");
            this.lblFilter1.Name = "lblFilter1";
            // 
            // lblFilter2
            // 
            this.lblFilter2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblFilter2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilter2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFilter2, "lblFilter2");
            this.lblFilter2.Name = "lblFilter2";
            // 
            // txtCRC
            // 
            this.txtCRC.BackColor = System.Drawing.Color.White;
            this.txtCRC.Border.Class = "TextBoxBorder";
            this.txtCRC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCRC.DisabledBackColor = System.Drawing.Color.White;
            this.txtCRC.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCRC, "txtCRC");
            this.txtCRC.Name = "txtCRC";
            this.txtCRC.PreventEnterBeep = true;
            // 
            // lblFilter3
            // 
            this.lblFilter3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblFilter3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilter3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFilter3, "lblFilter3");
            this.lblFilter3.Name = "lblFilter3";
            // 
            // lblFilter4
            // 
            this.lblFilter4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblFilter4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilter4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFilter4, "lblFilter4");
            this.lblFilter4.Name = "lblFilter4";
            // 
            // txtRssi
            // 
            this.txtRssi.BackColor = System.Drawing.Color.White;
            this.txtRssi.Border.Class = "TextBoxBorder";
            this.txtRssi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRssi.DisabledBackColor = System.Drawing.Color.White;
            this.txtRssi.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtRssi, "txtRssi");
            this.txtRssi.Name = "txtRssi";
            this.txtRssi.PreventEnterBeep = true;
            // 
            // txtFilterData0
            // 
            this.txtFilterData0.BackColor = System.Drawing.Color.White;
            this.txtFilterData0.Border.Class = "TextBoxBorder";
            this.txtFilterData0.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilterData0.DisabledBackColor = System.Drawing.Color.White;
            this.txtFilterData0.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtFilterData0, "txtFilterData0");
            this.txtFilterData0.Name = "txtFilterData0";
            this.txtFilterData0.PreventEnterBeep = true;
            // 
            // lblFilter5
            // 
            this.lblFilter5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblFilter5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilter5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblFilter5, "lblFilter5");
            this.lblFilter5.Name = "lblFilter5";
            // 
            // txtKillPas
            // 
            this.txtKillPas.BackColor = System.Drawing.Color.White;
            this.txtKillPas.Border.Class = "TextBoxBorder";
            this.txtKillPas.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtKillPas.DisabledBackColor = System.Drawing.Color.White;
            this.txtKillPas.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtKillPas, "txtKillPas");
            this.txtKillPas.Name = "txtKillPas";
            this.txtKillPas.PreventEnterBeep = true;
            // 
            // txtFilterPtr
            // 
            this.txtFilterPtr.BackColor = System.Drawing.Color.White;
            this.txtFilterPtr.Border.Class = "TextBoxBorder";
            this.txtFilterPtr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilterPtr.DisabledBackColor = System.Drawing.Color.White;
            this.txtFilterPtr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtFilterPtr, "txtFilterPtr");
            this.txtFilterPtr.Name = "txtFilterPtr";
            this.txtFilterPtr.PreventEnterBeep = true;
            // 
            // cmbSession
            // 
            this.cmbSession.DisplayMember = "Text";
            this.cmbSession.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSession.ForeColor = System.Drawing.Color.Black;
            this.cmbSession.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSession, "cmbSession");
            this.cmbSession.Items.AddRange(new object[] {
            this.comboItemFilter0,
            this.comboItemFilter1,
            this.comboItemFilter2,
            this.comboItemFilter3,
            this.comboItemFilter4});
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSession.SelectedIndexChanged += new System.EventHandler(this.cmbSession_SelectedIndexChanged);
            // 
            // comboItemFilter0
            // 
            resources.ApplyResources(this.comboItemFilter0, "comboItemFilter0");
            // 
            // comboItemFilter2
            // 
            resources.ApplyResources(this.comboItemFilter2, "comboItemFilter2");
            // 
            // comboItemFilter3
            // 
            resources.ApplyResources(this.comboItemFilter3, "comboItemFilter3");
            // 
            // comboItemFilter4
            // 
            resources.ApplyResources(this.comboItemFilter4, "comboItemFilter4");
            // 
            // comboItemFilter1
            // 
            resources.ApplyResources(this.comboItemFilter1, "comboItemFilter1");
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnConfirm);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.ForeColor = System.Drawing.Color.Black;
            this.panelButtons.Name = "panelButtons";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnConfirm.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmEpcCustomRead
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.superTabControlMain);
            this.Controls.Add(this.grpFilter);
            this.Name = "FrmEpcCustomRead";
            this.Shown += new System.EventHandler(this.FrmEpcCustomRead_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlMain)).EndInit();
            this.superTabControlMain.ResumeLayout(false);
            this.panelOther.ResumeLayout(false);
            this.panelTid.ResumeLayout(false);
            this.panelPreFilter.ResumeLayout(false);
            this.panelEpc.ResumeLayout(false);
            this.panelWrite.ResumeLayout(false);
            this.panelReserve.ResumeLayout(false);
            this.panelUser.ResumeLayout(false);
            this.grpFilter.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

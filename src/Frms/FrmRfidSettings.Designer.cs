using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    partial class FrmRfidSettings
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            TabControl tabs = new TabControl();
            tabs.SetBounds(0, 0, 860, 520);
            Panel bottom = new Panel();
            bottom.SetBounds(0, 520, 860, 40);
            this.persistenceCheck = Chk(bottom, 10, 8, "掉电保存", null);
            this.refreshButton = Btn(bottom, 760, 6, "刷新", this.OnRefreshClick);
            this.ItemPointCurser = this.points;
            this.ImageListOption = new ImageList();
            this.superTooltip1 = new SuperTooltip();
            this.superTooltip1.MarkupLinkClick += new MarkupLinkClickEventHandler(this.OnPresetLinkClick);

            // 功率
            TabPage p = Page(tabs, "功率");
            this.antennaPanel = new GroupBox();
            this.antennaPanel.SetBounds(8, 8, 560, 320);
            this.antennaPanel.Text = "天线功率";
            p.Controls.Add(this.antennaPanel);
            CheckBoxX[] pc = new CheckBoxX[16];
            ComboBoxEx[] pp = new ComboBoxEx[16];
            for (int i = 0; i < 16; i++)
            {
                pc[i] = Chk(this.antennaPanel, 10 + i / 8 * 270, 22 + i % 8 * 32, "天线" + (i + 1), i.ToString());
                pp[i] = Cmb(this.antennaPanel, 100 + i / 8 * 270, 22 + i % 8 * 32);
                pp[i].Tag = i.ToString();
            }
            this.rfidPowerCheckBoxPower1 = pc[0]; this.rfidPowerCheckBoxPower2 = pc[1]; this.rfidPowerCheckBoxPower3 = pc[2]; this.rfidPowerCheckBoxPower4 = pc[3];
            this.rfidPowerCheckBoxPower5 = pc[4]; this.rfidPowerCheckBoxPower6 = pc[5]; this.rfidPowerCheckBoxPower7 = pc[6]; this.rfidPowerCheckBoxPower8 = pc[7];
            this.rfidPowerCheckBoxPower9 = pc[8]; this.rfidPowerCheckBoxPower10 = pc[9]; this.rfidPowerCheckBoxPower11 = pc[10]; this.rfidPowerCheckBoxPower12 = pc[11];
            this.rfidPowerCheckBoxPower13 = pc[12]; this.rfidPowerCheckBoxPower14 = pc[13]; this.rfidPowerCheckBoxPower15 = pc[14]; this.rfidPowerCheckBoxPower16 = pc[15];
            this.antennaPowerCombo1 = pp[0]; this.antennaPowerCombo2 = pp[1]; this.antennaPowerCombo3 = pp[2]; this.antennaPowerCombo4 = pp[3];
            this.antennaPowerCombo5 = pp[4]; this.antennaPowerCombo6 = pp[5]; this.antennaPowerCombo7 = pp[6]; this.antennaPowerCombo8 = pp[7];
            this.antennaPowerCombo9 = pp[8]; this.antennaPowerCombo10 = pp[9]; this.antennaPowerCombo11 = pp[10]; this.antennaPowerCombo12 = pp[11];
            this.antennaPowerCombo13 = pp[12]; this.antennaPowerCombo14 = pp[13]; this.antennaPowerCombo15 = pp[14]; this.antennaPowerCombo16 = pp[15];
            Lbl(this.antennaPanel, 10, 284, "全部天线");
            this.comboBoxComm = Cmb(this.antennaPanel, 100, 282);
            this.comboBoxComm.Tag = "RfidPower17";
            this.comboBoxComm.SelectedIndexChanged += new EventHandler(this.ApplyAntennaPowerToAll);
            this.rfidPowerCheckAll = Chk(p, 590, 20, "全选", null);
            this.rfidPowerCheckAll.CheckedChanged += new EventHandler(this.CheckAllAntennas);
            Lbl(p, 590, 60, "相位");
            this.powerAntennaCombo = Cmb(p, 650, 58, "默认", "1", "2");
            Btn(p, 590, 110, "读取", this.LoadCapabilities);
            Btn(p, 690, 110, "设置", this.SaveAntennaPower);

            // EPC基带
            p = Page(tabs, "EPC基带");
            string[] n8 = { "0", "1", "2", "3", "4", "5", "6", "7" };
            Lbl(p, 10, 12, "基带速率"); this.baseSpeedCombo = Cmb(p, 110, 10);
            Lbl(p, 10, 44, "Session"); this.sessionCombo = Cmb(p, 110, 42);
            Lbl(p, 10, 76, "Q值"); this.qValueCombo = Cmb(p, 110, 74);
            Lbl(p, 10, 108, "盘存标志"); this.inventoryFlagCombo = Cmb(p, 110, 106);
            Lbl(p, 10, 140, "Tari"); this.tariCombo = Cmb(p, 110, 138, n8);
            Lbl(p, 10, 172, "DR"); this.drCombo = Cmb(p, 110, 170, "8", "64/3");
            Lbl(p, 300, 12, "RTcal"); this.rtCalCombo = Cmb(p, 400, 10, n8);
            Lbl(p, 300, 44, "TRcal"); this.trCalCombo = Cmb(p, 400, 42, n8);
            Lbl(p, 300, 76, "PW"); this.pwCombo = Cmb(p, 400, 74, n8);
            Lbl(p, 300, 108, "调制深度"); this.mDepthCombo = Cmb(p, 400, 106, n8);
            Lbl(p, 300, 140, "Miller"); this.millerCombo = Cmb(p, 400, 138, "FM0", "Miller2", "Miller4", "Miller8");
            Btn(p, 10, 220, "读取", this.ReadBasebandSettings);
            Btn(p, 110, 220, "设置", this.ApplyBasebandSettings);
            ButtonX preset = Btn(p, 210, 220, "预设", null);
            this.superTooltip1.SetSuperTooltip(preset, new SuperTooltipInfo("预设", "", "<a href=\"rfm\">RFM</a> <a href=\"fcc\">FCC</a> <a href=\"ukung\">UKUNG</a>", null, null, eTooltipColor.Gray));

            // 国标/国军标基带
            p = Page(tabs, "国标/国军标基带");
            string[] n4 = { "0", "1", "2", "3" };
            GroupBox g = Grp(p, 8, 8, 400, 330, "国标");
            Lbl(g, 10, 24, "Bit7"); this.rfidComboBox4 = Cmb(g, 130, 22, n4);
            Lbl(g, 10, 56, "Bit6"); this.rfidComboBox3 = Cmb(g, 130, 54, n4);
            Lbl(g, 10, 88, "K"); this.rfidComboBox2 = Cmb(g, 130, 86, n4);
            Lbl(g, 10, 120, "反向编码"); this.rfidComboBox1 = Cmb(g, 130, 118, n4);
            Lbl(g, 10, 152, "CIN"); this.rfidTextBoxCIN = Txt(g, 130, 150);
            Lbl(g, 10, 184, "CCN"); this.rfidTextBoxCCN = Txt(g, 130, 182);
            Lbl(g, 10, 216, "Session"); this.rfidComboBoxSession = Cmb(g, 130, 214, n4);
            Lbl(g, 10, 248, "盘存标志"); this.rfidComboBoxInvFlag = Cmb(g, 130, 246, n4);
            Btn(g, 10, 286, "读取", this.LoadGbBaseband);
            Btn(g, 110, 286, "设置", this.SaveGbBaseband);
            g = Grp(p, 420, 8, 400, 330, "国军标");
            Lbl(g, 10, 24, "Bit7"); this.rfidComboBoxBit7 = Cmb(g, 130, 22, n4);
            Lbl(g, 10, 56, "Bit6"); this.rfidComboBoxBit6 = Cmb(g, 130, 54, n4);
            Lbl(g, 10, 88, "K"); this.rfidComboBoxK = Cmb(g, 130, 86, n4);
            Lbl(g, 10, 120, "反向编码"); this.rfidComboBoxRev = Cmb(g, 130, 118, n4);
            Lbl(g, 10, 152, "CIN"); this.rfidTextBoxCIN2 = Txt(g, 130, 150);
            Lbl(g, 10, 184, "CCN"); this.rfidTextBoxCCN2 = Txt(g, 130, 182);
            Lbl(g, 10, 216, "盘存标志"); this.rfidComboBoxInvFlag2 = Cmb(g, 130, 214, n4);
            Btn(g, 10, 286, "读取", this.LoadGjbBaseband);
            Btn(g, 110, 286, "设置", this.SaveGjbBaseband);

            // 频段/跳频
            p = Page(tabs, "频段/跳频");
            Lbl(p, 10, 12, "频段");
            this.freqRangeCombo = Cmb(p, 110, 10);
            this.freqRangeCombo.Width = 300;
            Btn(p, 420, 8, "读取", this.ReadFrequencyRange);
            Btn(p, 520, 8, "设置", this.ApplyFrequencyRange);
            Lbl(p, 10, 52, "频点表频段");
            this.freqRangeSecondCombo = Cmb(p, 110, 50);
            this.freqRangeSecondCombo.Width = 300;
            this.freqRangeSecondCombo.SelectedIndexChanged += new EventHandler(this.FillFrequencyPoints);
            Lbl(p, 10, 92, "工作模式");
            this.cmbRfidWorkMode = Cmb(p, 110, 90);
            this.LstPoint = new ListBox();
            this.LstPoint.SelectionMode = SelectionMode.MultiExtended;
            this.LstPoint.SetBounds(10, 130, 200, 300);
            p.Controls.Add(this.LstPoint);
            Btn(p, 220, 130, "添加", this.AddSelectedPoints);
            Btn(p, 220, 166, "全选", this.SelectAllPoints);
            Btn(p, 220, 202, "清除", this.ClearSelectedPoints);
            Btn(p, 220, 260, "读取频点", this.LoadFrequency);
            Btn(p, 220, 296, "设置频点", this.SaveFrequency);
            this.lbSelFreq = new LabelX();
            this.lbSelFreq.SetBounds(320, 130, 500, 300);
            p.Controls.Add(this.lbSelFreq);

            // 标签/驻留
            p = Page(tabs, "标签/驻留");
            g = Grp(p, 8, 8, 260, 140, "标签上传过滤");
            Lbl(g, 10, 24, "重复时间"); this.rfidTextBoxTime = Txt(g, 120, 22);
            Lbl(g, 10, 56, "RSSI阈值"); this.rfidTextBoxUnit = Txt(g, 120, 54);
            Btn(g, 10, 96, "读取", this.LoadTagLog);
            Btn(g, 110, 96, "设置", this.SaveTagLog);
            g = Grp(p, 8, 160, 260, 140, "驻留时间");
            Lbl(g, 10, 24, "天线驻留"); this.rfidTextBoxAntTime = Txt(g, 120, 22);
            Lbl(g, 10, 56, "频点驻留"); this.rfidTextBoxFreqTime = Txt(g, 120, 54);
            Btn(g, 10, 96, "读取", this.LoadResidenceTime);
            Btn(g, 110, 96, "设置", this.SaveResidenceTime);
            g = Grp(p, 280, 8, 560, 330, "天线驻留时间");
            CheckBoxX[] rc = new CheckBoxX[16];
            TextBoxX[] rt = new TextBoxX[16];
            for (int i = 0; i < 16; i++)
            {
                rc[i] = Chk(g, 10 + i / 8 * 270, 22 + i % 8 * 32, "天线" + (i + 1), null);
                rt[i] = Txt(g, 100 + i / 8 * 270, 22 + i % 8 * 32);
            }
            this.cbAntRTimeCheck1 = rc[0]; this.cbAntRTimeCheck2 = rc[1]; this.cbAntRTimeCheck3 = rc[2]; this.cbAntRTimeCheck4 = rc[3];
            this.cbAntRTimeCheck5 = rc[4]; this.cbAntRTimeCheck6 = rc[5]; this.cbAntRTimeCheck7 = rc[6]; this.cbAntRTimeCheck8 = rc[7];
            this.cbAntRTimeCheck9 = rc[8]; this.cbAntRTimeCheck10 = rc[9]; this.cbAntRTimeCheck11 = rc[10]; this.cbAntRTimeCheck12 = rc[11];
            this.cbAntRTimeCheck13 = rc[12]; this.cbAntRTimeCheck14 = rc[13]; this.cbAntRTimeCheck15 = rc[14]; this.cbAntRTimeCheck16 = rc[15];
            this.tbAntRTimeValue1 = rt[0]; this.tbAntRTimeValue2 = rt[1]; this.tbAntRTimeValue3 = rt[2]; this.tbAntRTimeValue4 = rt[3];
            this.tbAntRTimeValue5 = rt[4]; this.tbAntRTimeValue6 = rt[5]; this.tbAntRTimeValue7 = rt[6]; this.tbAntRTimeValue8 = rt[7];
            this.tbAntRTimeValue9 = rt[8]; this.tbAntRTimeValue10 = rt[9]; this.tbAntRTimeValue11 = rt[10]; this.tbAntRTimeValue12 = rt[11];
            this.tbAntRTimeValue13 = rt[12]; this.tbAntRTimeValue14 = rt[13]; this.tbAntRTimeValue15 = rt[14]; this.tbAntRTimeValue16 = rt[15];
            Btn(g, 10, 286, "读取", this.GetResidenceTime);
            Btn(g, 110, 286, "设置", this.SetResidenceTime);

            // 休眠/日志
            p = Page(tabs, "休眠/日志");
            g = Grp(p, 8, 8, 300, 170, "自动休眠");
            Lbl(g, 10, 24, "开关"); this.autoDormancyCombo = Cmb(g, 130, 22);
            Lbl(g, 10, 56, "空闲时间(ms)"); this.freeTimeBox = Txt(g, 130, 54);
            Lbl(g, 10, 88, "盘存间隔(ms)"); this.inventoryTimeBox = Txt(g, 130, 86);
            Btn(g, 10, 126, "读取", this.ReadAutoDormancy);
            Btn(g, 110, 126, "设置", this.ApplyAutoDormancy);
            g = Grp(p, 320, 8, 300, 170, "读写器日志");
            this.rfidCheckBoxAntCh = Chk(g, 10, 24, "天线切换", null);
            this.rfidCheckBoxAntSt = Chk(g, 10, 56, "天线状态", null);
            this.rfidCheckBoxWeatTemp = Chk(g, 10, 88, "模块温度", null);
            Btn(g, 10, 126, "读取", this.LoadLogOnOff);
            Btn(g, 110, 126, "设置", this.SaveLogOnOff);

            // EAS
            p = Page(tabs, "EAS");
            Lbl(p, 10, 12, "开关"); this.cbCusSwitch = Cmb(p, 110, 10, "关", "开");
            Lbl(p, 10, 44, "GPO"); this.cbCusGpo = Cmb(p, 110, 42, "GPO1", "GPO2", "GPO3", "GPO4");
            Lbl(p, 10, 76, "模式"); this.cbCusMode = Cmb(p, 110, 74, "0", "1");
            Lbl(p, 10, 108, "保持时间"); this.tbCusInterTime = Txt(p, 110, 106);
            Btn(p, 10, 150, "读取", this.LoadEasCusFromDevice);
            Btn(p, 110, 150, "设置", this.SaveEasCusToDevice);
            this.nwRfidSettings = new TreeView();
            this.nwRfidSettings.SetBounds(260, 10, 420, 420);
            TreeNode root = new TreeNode("匹配规则");
            root.Tag = "add";
            this.nwRfidSettings.Nodes.Add(root);
            p.Controls.Add(this.nwRfidSettings);
            this.easMenu = new ContextMenuState();
            this.easMenu.Owner = this;
            this.nwRfidSettings.NodeMouseClick += this.OnNodeMouseClick;
            // Edit and remove work on a rule node only (remove goes through its parent). The
            // selection is read again at each click: a removed node no longer counts.
            ButtonX edit = null, remove = null;
            Func<bool> rule = () =>
            {
                TreeNode n = this.nwRfidSettings.SelectedNode;
                this.easMenu.MatchNode = n != null && n.TreeView != null ? n : root;
                return edit.Enabled = remove.Enabled = "Match".Equals(this.easMenu.MatchNode.Tag);
            };
            Btn(p, 700, 10, "添加规则", (s, e) => { rule(); this.easMenu.OnAddMatchClick(s, e); });
            edit = Btn(p, 700, 46, "编辑规则", (s, e) => { if (rule()) this.easMenu.OnEditMatchClick(s, e); });
            remove = Btn(p, 700, 82, "删除规则", (s, e) => { if (rule()) this.easMenu.OnRemoveMatchClick(s, e); rule(); });
            rule();
            this.nwRfidSettings.AfterSelect += (s, e) => rule();

            // 集线器
            p = Page(tabs, "天线集线器");
            Lbl(p, 10, 12, "集线器编号");
            this.cbAntConnectSerial = Cmb(p, 110, 10, "1", "2", "3", "4", "5", "6", "7", "8");
            this.cbAntConnectSerial.SelectedIndexChanged += new EventHandler(this.RefreshAntennaHub);
            this.cbAntAll = Chk(p, 260, 10, "全选", null);
            this.cbAntAll.CheckedChanged += new EventHandler(this.SyncAntennaCheckBoxes);
            this.groupPanel20 = Grp(p, 8, 44, 560, 170, "天线");
            CheckBoxX[] hc = new CheckBoxX[16];
            for (int i = 0; i < 16; i++)
            {
                hc[i] = Chk(this.groupPanel20, 10 + i % 4 * 130, 22 + i / 4 * 34, "天线" + (i + 1), null);
            }
            this.checkBoxX1 = hc[0]; this.checkBoxX2 = hc[1]; this.checkBoxX3 = hc[2]; this.checkBoxX4 = hc[3];
            this.checkBoxX5 = hc[4]; this.checkBoxX6 = hc[5]; this.checkBoxX7 = hc[6]; this.checkBoxX8 = hc[7];
            this.checkBoxX9 = hc[8]; this.checkBoxX10 = hc[9]; this.checkBoxX11 = hc[10]; this.checkBoxX12 = hc[11];
            this.checkBoxX13 = hc[12]; this.checkBoxX14 = hc[13]; this.checkBoxX15 = hc[14]; this.checkBoxX16 = hc[15];
            Btn(p, 10, 230, "读取", this.GetAntennaHub);
            Btn(p, 110, 230, "设置", this.SetAntennaHub);

            // 其他
            p = Page(tabs, "其他");
            Lbl(p, 10, 12, "起始地址"); this.startAddressTextBox = Txt(p, 110, 10);
            Lbl(p, 10, 44, "长度"); this.lengthTextBox = Txt(p, 110, 42);
            Lbl(p, 10, 76, "数据"); this.dataTextBox = Txt(p, 110, 74);
            Lbl(p, 10, 108, "详情"); this.detailTextBox = Txt(p, 110, 106);
            Lbl(p, 10, 140, "X"); this.mapXTextBox = Txt(p, 110, 138);
            Lbl(p, 10, 172, "Y"); this.mapYTextBox = Txt(p, 110, 170);

            this.ClientSize = new Size(860, 560);
            this.Controls.Add(tabs);
            this.Controls.Add(bottom);
            this.Name = "FrmRfidSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RFID设置";
            this.Load += new EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
        }

        private static TabPage Page(TabControl t, string text)
        {
            TabPage p = new TabPage(text);
            t.TabPages.Add(p);
            return p;
        }

        private static GroupBox Grp(Control p, int x, int y, int w, int h, string text)
        {
            GroupBox g = new GroupBox();
            g.SetBounds(x, y, w, h);
            g.Text = text;
            p.Controls.Add(g);
            return g;
        }

        private static void Lbl(Control p, int x, int y, string text)
        {
            Label l = new Label();
            l.SetBounds(x, y + 3, 95, 18);
            l.Text = text;
            p.Controls.Add(l);
        }

        private static ComboBoxEx Cmb(Control p, int x, int y, params object[] items)
        {
            ComboBoxEx c = new ComboBoxEx();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.SetBounds(x, y, 140, 22);
            c.Items.AddRange(items);
            p.Controls.Add(c);
            return c;
        }

        private static TextBoxX Txt(Control p, int x, int y)
        {
            TextBoxX t = new TextBoxX();
            t.SetBounds(x, y, 120, 22);
            p.Controls.Add(t);
            return t;
        }

        private static CheckBoxX Chk(Control p, int x, int y, string text, object tag)
        {
            CheckBoxX c = new CheckBoxX();
            c.SetBounds(x, y, 85, 22);
            c.Text = text;
            c.Tag = tag;
            p.Controls.Add(c);
            return c;
        }

        private static ButtonX Btn(Control p, int x, int y, string text, EventHandler h)
        {
            ButtonX b = new ButtonX();
            b.SetBounds(x, y, 90, 28);
            b.Text = text;
            if (h != null)
            {
                b.Click += h;
            }
            p.Controls.Add(b);
            return b;
        }

        private List<PointItem> ItemPointCurser;
        private ContextMenuState easMenu;
        private ImageList ImageListOption;
        private SuperTooltip superTooltip1;
        private GroupBox antennaPanel;
        private GroupBox groupPanel20;
        private TreeView nwRfidSettings;
        private ListBox LstPoint;
        private LabelX lbSelFreq;
        private CheckBoxX persistenceCheck, rfidPowerCheckAll, cbAntAll, rfidCheckBoxAntCh, rfidCheckBoxAntSt, rfidCheckBoxWeatTemp;
        private CheckBoxX rfidPowerCheckBoxPower1, rfidPowerCheckBoxPower2, rfidPowerCheckBoxPower3, rfidPowerCheckBoxPower4, rfidPowerCheckBoxPower5, rfidPowerCheckBoxPower6, rfidPowerCheckBoxPower7, rfidPowerCheckBoxPower8;
        private CheckBoxX rfidPowerCheckBoxPower9, rfidPowerCheckBoxPower10, rfidPowerCheckBoxPower11, rfidPowerCheckBoxPower12, rfidPowerCheckBoxPower13, rfidPowerCheckBoxPower14, rfidPowerCheckBoxPower15, rfidPowerCheckBoxPower16;
        private CheckBoxX cbAntRTimeCheck1, cbAntRTimeCheck2, cbAntRTimeCheck3, cbAntRTimeCheck4, cbAntRTimeCheck5, cbAntRTimeCheck6, cbAntRTimeCheck7, cbAntRTimeCheck8;
        private CheckBoxX cbAntRTimeCheck9, cbAntRTimeCheck10, cbAntRTimeCheck11, cbAntRTimeCheck12, cbAntRTimeCheck13, cbAntRTimeCheck14, cbAntRTimeCheck15, cbAntRTimeCheck16;
        private CheckBoxX checkBoxX1, checkBoxX2, checkBoxX3, checkBoxX4, checkBoxX5, checkBoxX6, checkBoxX7, checkBoxX8;
        private CheckBoxX checkBoxX9, checkBoxX10, checkBoxX11, checkBoxX12, checkBoxX13, checkBoxX14, checkBoxX15, checkBoxX16;
        private ComboBoxEx antennaPowerCombo1, antennaPowerCombo2, antennaPowerCombo3, antennaPowerCombo4, antennaPowerCombo5, antennaPowerCombo6, antennaPowerCombo7, antennaPowerCombo8;
        private ComboBoxEx antennaPowerCombo9, antennaPowerCombo10, antennaPowerCombo11, antennaPowerCombo12, antennaPowerCombo13, antennaPowerCombo14, antennaPowerCombo15, antennaPowerCombo16;
        private ComboBoxEx comboBoxComm, powerAntennaCombo, baseSpeedCombo, sessionCombo, qValueCombo, inventoryFlagCombo, tariCombo, drCombo, rtCalCombo, trCalCombo, pwCombo, mDepthCombo, millerCombo;
        private ComboBoxEx freqRangeCombo, freqRangeSecondCombo, cmbRfidWorkMode, autoDormancyCombo, cbCusSwitch, cbCusGpo, cbCusMode, cbAntConnectSerial;
        private ComboBoxEx rfidComboBox1, rfidComboBox2, rfidComboBox3, rfidComboBox4, rfidComboBoxSession, rfidComboBoxInvFlag, rfidComboBoxBit7, rfidComboBoxBit6, rfidComboBoxK, rfidComboBoxRev, rfidComboBoxInvFlag2;
        private TextBoxX freeTimeBox, inventoryTimeBox, rfidTextBoxTime, rfidTextBoxUnit, rfidTextBoxAntTime, rfidTextBoxFreqTime, rfidTextBoxCIN, rfidTextBoxCCN, rfidTextBoxCIN2, rfidTextBoxCCN2, tbCusInterTime;
        private TextBoxX tbAntRTimeValue1, tbAntRTimeValue2, tbAntRTimeValue3, tbAntRTimeValue4, tbAntRTimeValue5, tbAntRTimeValue6, tbAntRTimeValue7, tbAntRTimeValue8;
        private TextBoxX tbAntRTimeValue9, tbAntRTimeValue10, tbAntRTimeValue11, tbAntRTimeValue12, tbAntRTimeValue13, tbAntRTimeValue14, tbAntRTimeValue15, tbAntRTimeValue16;
    }
}

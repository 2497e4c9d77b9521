using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTest
    {
        private DomainUpDown powerParamUpDown;
        private System.Windows.Forms.CheckBox upAdcCheck;
        private TextBoxX EthernetMacBox;
        private bool chipTestPassed;

        private T Put<T>(T c, Control p, string text, int x, int y, int w = 80, int h = 23) where T : Control
        {
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            p.Controls.Add(c);
            return c;
        }

        private Button Btn(Control p, string text, int x, int y, EventHandler click, int w = 80)
        {
            Button b = Put(new Button(), p, text, x, y, w);
            b.Click += click;
            return b;
        }

        private void Lbl(Control p, string text, int x, int y, int w = 60)
        {
            Put(new Label(), p, text, x, y + 3, w);
        }

        private TextBoxX Box(Control p, int x, int y, int w = 80)
        {
            return Put(new TextBoxX(), p, "", x, y, w);
        }

        private ComboBoxEx Cmb(Control p, int x, int y, int w, params object[] items)
        {
            ComboBoxEx c = Put(new ComboBoxEx(), p, "", x, y, w);
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(items);
            return c;
        }

        private GroupBox Grp(Control p, string text, int x, int y, int w, int h)
        {
            return Put(new GroupBox(), p, text, x, y, w, h);
        }

        private TabPage Page(TabControl tabs, string text)
        {
            TabPage page = new TabPage(text);
            page.AutoScroll = true;
            tabs.TabPages.Add(page);
            return page;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;

            TabPage p = Page(tabs, "射频测试");
            antennaGroup = Grp(p, "天线", 8, 8, 490, 55);
            for (int i = 0; i < 8; i++)
            {
                RadioButton r = Put(new RadioButton(), antennaGroup, "天线" + (i + 1), 10 + 59 * i, 20, 58);
                r.Tag = i;
                r.CheckedChanged += OnAntennaRadioChecked;
                if (i == 0) frequencyRadio1 = r;
            }
            frequencyRadio1.Checked = true;
            GroupBox g = Grp(p, "频率", 8, 70, 490, 85);
            Lbl(g, "频段", 10, 20);
            freqRangeCombo = Cmb(g, 70, 20, 250);
            Btn(g, "读取", 330, 20, OnFreqRangeLoad, 70);
            Btn(g, "设置", 405, 20, OnSetFreqRangeClick, 70);
            Lbl(g, "频点", 10, 52);
            frequencyCombo = Cmb(g, 70, 52, 120);
            g = Grp(p, "射频测试", 8, 160, 490, 125);
            Btn(g, "载波", 10, 20, OnCarrierWaveClick);
            Btn(g, "RSSI检测", 95, 20, OnRssiDetectionClick);
            Btn(g, "停止", 180, 20, btnRadioStop_Click);
            Btn(g, "设置功率", 265, 20, OnSetPowerClick);
            Btn(g, "天线检测", 10, 55, OnAntConnectCheckClick);
            Lbl(g, "阈值", 95, 55, 40);
            thresholdText = Box(g, 140, 55, 60);
            Btn(g, "驻波检测", 10, 90, OnVswrCheckClick);
            Lbl(g, "前向", 95, 90, 40);
            preValueText = Box(g, 140, 90, 60);
            Lbl(g, "反射", 210, 90, 40);
            sufValueText = Box(g, 255, 90, 60);
            g = Grp(p, "6C", 510, 8, 200, 150);
            Btn(g, "Query", 10, 20, On6cQueryClick, 180);
            Btn(g, "Select_Query", 10, 50, On6cSelectQueryClick, 180);
            Btn(g, "Select_Query_Ack", 10, 80, On6cSelectQueryAckClick, 180);
            Btn(g, "Select_Query_Rep", 10, 110, On6cSelectQueryRepClick, 180);

            p = Page(tabs, "校准");
            g = Grp(p, "DC bias", 8, 8, 490, 90);
            dcBiasUpDown = Put(new DomainUpDown(), g, "", 10, 20, 70);
            dcBiasUpDown.TextChanged += SyncDcBiasTrackBar;
            dcBiasUpDown.KeyDown += OnDcBiasKeyDown;
            dcBiasTrackBar = Put(new TrackBar(), g, "", 90, 18, 390, 30);
            dcBiasTrackBar.Minimum = -127;
            dcBiasTrackBar.Maximum = 127;
            dcBiasTrackBar.TickStyle = TickStyle.None;
            dcBiasTrackBar.Scroll += SyncDcBiasUpDown;
            Btn(g, "写", 10, 55, null).MouseDown += OnSetDcBiasMouseDown;
            Btn(g, "读", 95, 55, GetDcBias);
            Btn(g, "自动", 180, 55, AutoCalibrateDcBias);
            Btn(g, "保存", 265, 55, SaveDcBias);
            g = Grp(p, "功率校准", 8, 105, 490, 155);
            Lbl(g, "子频段", 10, 20);
            childRangeCombo = Cmb(g, 70, 20, 160);
            Lbl(g, "功率", 250, 20, 40);
            powerCombo = Cmb(g, 295, 20, 70);
            powerParamUpDown = Put(new DomainUpDown(), g, "", 10, 55, 70);
            powerParamUpDown.TextChanged += SyncPowerTrackBarFromText;
            powerParamUpDown.KeyDown += OnPowerParamKeyDown;
            powerTrackBar = Put(new TrackBar(), g, "", 90, 53, 390, 30);
            powerTrackBar.Maximum = 255;
            powerTrackBar.TickStyle = TickStyle.None;
            powerTrackBar.Scroll += SyncPowerParamUpDown;
            upAdcCheck = Put(new System.Windows.Forms.CheckBox(), g, "上传ADC", 10, 88);
            adcValueText = Box(g, 95, 88, 70);
            Btn(g, "写", 10, 120, null).MouseDown += OnSetPowerMouseDown;
            Btn(g, "保存", 95, 120, SavePowerCalibration);
            Btn(g, "下一点", 180, 120, OnPowerNextStep);
            Btn(g, "设功率读校准", 265, 120, OnSavePowerClick, 110);
            g = Grp(p, "RSSI校准", 510, 8, 260, 55);
            RssiCalibrationBox = Box(g, 10, 20, 70);
            Btn(g, "读", 90, 20, GetRssiCalibration, 70);
            Btn(g, "写", 170, 20, SetRssiCalibration, 70);
            g = Grp(p, "增益", 510, 70, 260, 55);
            GainValueBox = Box(g, 10, 20, 70);
            Btn(g, "读", 90, 20, GetGain, 70);
            Btn(g, "写", 170, 20, SetGain, 70);
            g = Grp(p, "寄存器", 510, 132, 260, 90);
            Lbl(g, "地址", 10, 20, 40);
            RegisterAddressBox = Box(g, 55, 20, 70);
            Lbl(g, "值", 10, 55, 40);
            RegisterValueBox = Box(g, 55, 55, 70);
            Btn(g, "读", 135, 20, ReadRegister, 70);
            Btn(g, "写", 135, 55, WriteRegister, 70);
            g = Grp(p, "SJC", 510, 229, 260, 120);
            GetSjcCheckBox = Put(new System.Windows.Forms.CheckBox(), g, "获取SJC", 10, 20);
            Btn(g, "读取", 95, 20, ReadSjcCapacity, 70);
            Btn(g, "刷新", 170, 20, RefreshTestValues, 70);
            Lbl(g, "I", 10, 55, 15);
            IValueBox = Box(g, 25, 55, 40);
            Lbl(g, "Q", 75, 55, 15);
            QValueBox = Box(g, 90, 55, 40);
            Lbl(g, "S", 140, 55, 15);
            SValueBox = Box(g, 155, 55, 40);
            Lbl(g, "SJC", 10, 88, 30);
            SjcValueBox = Box(g, 45, 88, 80);

            p = Page(tabs, "设备信息");
            g = Grp(p, "序列号", 8, 8, 490, 190);
            Lbl(g, "序列号", 10, 20, 90);
            SerialNoBox = Box(g, 105, 20, 200);
            Lbl(g, "Tuya PID", 10, 52, 90);
            TuyaPidBox = Box(g, 105, 52, 200);
            Lbl(g, "Tuya UUID", 10, 84, 90);
            TuyaUuidBox = Box(g, 105, 84, 200);
            Lbl(g, "Tuya AuthKey", 10, 116, 90);
            TuyaAuthKeyBox = Box(g, 105, 116, 200);
            Lbl(g, "Tuya短链接", 10, 148, 90);
            TuyaShortUrlBox = Box(g, 105, 148, 200);
            Btn(g, "读取", 320, 20, GetSerialNo);
            Btn(g, "设置", 405, 20, SetSerialNo);
            g = Grp(p, "MAC", 8, 205, 490, 55);
            EthernetMacBox = Box(g, 10, 20, 200);
            Btn(g, "读取", 320, 20, GetEthernetMac);
            Btn(g, "设置", 405, 20, SetEthernetMac);
            g = Grp(p, "EPC加密", 8, 267, 490, 55);
            EpcPasswordBox = Box(g, 10, 20, 200);
            Btn(g, "读取", 320, 20, GetEpcEncryptParam);
            Btn(g, "设置", 405, 20, SetEpcEncryptParam);
            g = Grp(p, "工作模式", 510, 8, 360, 235);
            Lbl(g, "模式", 10, 20, 90);
            WorkingModeCombo = Cmb(g, 105, 20, 120, "模式1", "RS485", "RS232", "模式10", "模式11");
            Lbl(g, "485波特率", 10, 52, 90);
            Rs485BaudrateCombo = Cmb(g, 105, 52, 120, "9600", "19200", "38400", "57600", "115200");
            Lbl(g, "485数据位", 10, 84, 90);
            Rs485DatabitsCombo = Cmb(g, 105, 84, 120, "5", "6", "7", "8");
            Lbl(g, "485校验", 10, 116, 90);
            Rs485ParityCombo = Cmb(g, 105, 116, 120, "None", "Odd", "Even", "Mark", "Space");
            Lbl(g, "485停止位", 10, 148, 90);
            Rs485StopbitsCombo = Cmb(g, 105, 148, 120, "1", "2");
            Lbl(g, "232波特率", 10, 180, 90);
            Rs232BaudrateCombo = Cmb(g, 105, 180, 120, "9600", "19200", "38400", "57600", "115200", "230400", "460800");
            Btn(g, "读取", 240, 20, GetWorkingMode, 100);
            Btn(g, "设置", 240, 52, SetWorkingMode, 100);
            Btn(g, "恢复默认", 240, 84, RestoreDefault, 100);
            g = Grp(p, "串口参数", 510, 250, 360, 90);
            Lbl(g, "波特率", 10, 20, 90);
            baudrateCombo = Cmb(g, 105, 20, 120, "9600", "19200", "38400", "57600", "115200", "230400");
            Lbl(g, "485地址", 10, 55, 90);
            rs485AddressBox = Box(g, 105, 55, 120);
            Btn(g, "读取", 240, 20, OnLoadSerialParamClick, 100);
            Btn(g, "设置", 240, 55, OnSaveSerialParamClick, 100);

            p = Page(tabs, "国军标");
            g = Grp(p, "频率", 8, 8, 660, 55);
            secondFreqRangeCombo = Cmb(g, 10, 20, 250);
            Btn(g, "读取", 270, 20, GetFreqRange, 70);
            Btn(g, "设置", 345, 20, SetFreqRange, 70);
            frequencyComboBox = Cmb(g, 425, 20, 120);
            antennaGroupBox = Grp(p, "天线", 8, 70, 660, 80);
            for (int i = 0; i < 16; i++)
            {
                RadioButton r = Put(new RadioButton(), antennaGroupBox, "天线" + (i + 1), 10 + 80 * (i % 8), 20 + 28 * (i / 8), 78);
                r.Tag = i;
                r.CheckedChanged += OnAntennaRadioCheckedChanged;
                if (i == 0) gen2Radio1 = r;
            }
            gen2Radio1.Checked = true;
            g = Grp(p, "命令", 8, 157, 660, 125);
            EventHandler[] gjb = { SendGjbNak, SendGjbRefresh, OnGetRnTestClick, OnAccessTestClick, OnAckTestClick, OnWriteTestClick, OnEraseTestClick, OnLockTestClick,
                OnKillTestClick, OnDivideTestClick, OnDisperseTestClick, OnShrinkTestClick, OnSortTestClick, OnQueryTestClick, OnQueryRepTestClick, OnReadTestClick };
            string[] gjbText = { "NAK", "REFRESHRN", "GETRN", "ACCESS", "ACK", "WRITE", "ERASE", "LOCK", "KILL", "DIVIDE", "DISPERSE", "SHRINK", "SORT", "QUERY", "QUERYREP", "READ" };
            for (int i = 0; i < 16; i++)
            {
                Btn(g, gjbText[i], 10 + 80 * (i % 8), 20 + 30 * (i / 8), gjb[i], 78);
            }
            antennaEnableCheckBox = Put(new System.Windows.Forms.CheckBox(), g, "指定天线", 10, 90);
            Btn(g, "自动寻点", 95, 90, OnAntAutoPointSearchClick);
            g = Grp(p, "SIM加密", 680, 8, 310, 330);
            string[] simText = { "密码", "新密码", "TID", "索引", "模式", "数据", "结果" };
            TextBoxX[] sim = new TextBoxX[7];
            for (int i = 0; i < 7; i++)
            {
                Lbl(g, simText[i], 10, 20 + 32 * i, 50);
                sim[i] = Box(g, 65, 20 + 32 * i, 230);
            }
            passwordTextBox = sim[0];
            newPasswordTextBox = sim[1];
            tidTextBox = sim[2];
            indexTextBox = sim[3];
            modeTextBox = sim[4];
            dataTextBox = sim[5];
            resultTextBox = sim[6];
            Btn(g, "设置密码", 10, 250, OnSetSimPasswordClick, 95);
            Btn(g, "修改密码", 108, 250, OnChangeSimPasswordClick, 95);
            Btn(g, "标签密码", 206, 250, OnMakeTagPasswordClick, 95);
            Btn(g, "加密", 10, 285, OnEncryptClick, 95);
            Btn(g, "解密", 108, 285, OnDecryptClick, 95);

            p = Page(tabs, "HUB/芯片测试");
            g = Grp(p, "天线HUB", 8, 8, 400, 55);
            portComboBox = Cmb(g, 10, 20, 100, "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "FF");
            portComboBox.SelectedIndex = 0;
            Btn(g, "切换", 120, 20, OnHubPortChangeClick);
            Btn(g, "版本", 205, 20, OnGetVersionClick);
            g = Grp(p, "芯片测试", 8, 70, 960, 460);
            startButton = Put(new DevComponents.DotNetBar.ButtonX(), g, "开始", 10, 20);
            startButton.Click += OnStartClick;
            statusLabel = Put(new Label(), g, "", 100, 23, 300);
            debugTextBox = Put(new TextBoxX(), g, "", 10, 55, 940, 395);
            debugTextBox.Multiline = true;
            debugTextBox.ScrollBars = ScrollBars.Vertical;

            p = Page(tabs, "一键设置/SZSZ");
            g = Grp(p, "一键设置", 8, 8, 490, 90);
            string[] preset = { "JNLMFR07", "APAC02", "APAC03", "JPNN", "JPNG", "LPTZ", "PTSD", "PTXC", "Preset09", "Preset10" };
            for (int i = 0; i < 10; i++)
            {
                Btn(g, preset[i], 10 + 94 * (i % 5), 20 + 32 * (i / 5), OnJobButtonClick, 90).Name = "Btnszsz" + preset[i];
            }
            g = Grp(p, "默认参数", 8, 105, 490, 55);
            actionButton = Btn(g, "默认参数", 10, 20, OnRunClick, 100);
            Btn(g, "串口连接", 120, 20, OnConnectClick, 100);
            g = Grp(p, "门禁", 8, 167, 490, 55);
            Btn(g, "进门", 10, 20, OnSetInTypeClick);
            Btn(g, "出门", 95, 20, OnSetOutTypeClick);
            Btn(g, "读取", 180, 20, OnReadGuardClick);
            Btn(g, "清零", 265, 20, OnClearCountClick);
            g = Grp(p, "SZSZ", 510, 8, 400, 260);
            Lbl(g, "开关", 10, 20, 80);
            onOffCombo = Cmb(g, 95, 20, 80, "关", "开");
            Lbl(g, "服务器IP", 10, 52, 80);
            remoteIpBox = Box(g, 95, 52, 150);
            Lbl(g, "端口", 10, 84, 80);
            remotePortBox = Box(g, 95, 84, 150);
            Lbl(g, "通道号", 10, 116, 80);
            channelBox = Box(g, 95, 116, 150);
            Lbl(g, "密钥", 10, 148, 80);
            cipherBox = Box(g, 95, 148, 150);
            Lbl(g, "序列号", 10, 180, 80);
            serialNoBox = Box(g, 95, 180, 150);
            serialNoBox.KeyDown += OnEnterKeyDown;
            rebootCheckBox = Put(new CheckBoxX(), g, "定时重启", 10, 214);
            hourCombo = Cmb(g, 95, 214, 50);
            minuteCombo = Cmb(g, 150, 214, 50);
            secondCombo = Cmb(g, 205, 214, 50);
            Btn(g, "读取", 260, 20, OnReadOnOffClick, 70);
            Btn(g, "设置", 260, 52, OnWriteOnOffClick, 70);

            this.Controls.Add(tabs);
            this.ClientSize = new Size(1000, 640);
            this.Text = "测试";
            this.Load += OnFormLoad;
            this.FormClosing += OnFormClosing;
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds the reader settings window in code: eight tabs, each a scrolling flow of fixed-size group
 * boxes holding labelled controls, with read and set buttons wired to handlers. Small helpers do
 * the layout: Page makes a tab's flow, Grp adds a box and returns its inner flow, Put adds an
 * optional label and then the control, and Br starts a new row after a control. Control fields are
 * assigned while the window is built, so every field and alias is null until InitializeComponent
 * returns. The constructor prepares the locks and state texts first and fills the time combos
 * last. Paired controls are linked by equal Tag values, not by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// The constructor and the view of FrmAppSettings: the controls the other pieces use, grouped
    /// by job on tabs and wired to their handlers.
    /// </summary>
    public partial class FrmAppSettings : FrmBaseDialog
    {
        // Names the code uses that FrmAppSettings.Designer.cs does not declare.
        private DataGridView dataGridViewX1;
        /// <summary>
        /// rb_AutoIp and rb_StrIp share one flow panel, so checking one clears the other. They do
        /// not group with dhcpRadio and staticIpRadio, which sit in another panel.
        /// </summary>
        private RadioButton rb_AutoIp, rb_StrIp;
        private TextBoxX txtBoxIP, txtBoxMask, txtBoxGateway, txtBoxDns1, txtBoxDns2, textIPv6;
        private FlowLayoutPanel gpoPairPanel, firstGroupPanel, secondGroupPanel;
        private CheckBoxX selectAllCheck, chGpo_Other, ckAutoRefreshGpiInfo, chkBoxAllowLevelReport, ckGpiShakeTimeSet;
        private CheckBoxX ckEnablePin1, ckEnablePin2, ckEnablePin3, ckEnablePin4, ckEnablePin5, ckEnablePin6;
        /// <summary>
        /// Filled while the GPIO tab is built; the same objects are also held in the chs array
        /// there, where index i stands for GPO i+1.
        /// </summary>
        private CheckBoxX chGpo1, chGpo2, chGpo3, chGpo4, chGpo5, chGpo6, chGpo7, chGpo8, chGpo9, chGpo10, chGpo11,
            chGpo12, chGpo13, chGpo14, chGpo15, chGpo16, chGpo17, chGpo18, chGpo19, chGpo20, chGpo21, chGpo22, chGpo23,
            chGpo24, chGpo25, chGpo26, chGpo27, chGpo28, chGpo29, chGpo30, chGpo31, chGpo32;
        private ComboBoxEx cmbGpo1, cmbGpo2, cmbGpo3, cmbGpo4, cmbGpo5, cmbGpo6, cmbGpo7, cmbGpo8, cmbGpo9, cmbGpo10, cmbGpo11,
            cmbGpo12, cmbGpo13, cmbGpo14, cmbGpo15, cmbGpo16, cmbGpo17, cmbGpo18, cmbGpo19, cmbGpo20, cmbGpo21, cmbGpo22, cmbGpo23,
            cmbGpo24, cmbGpo25, cmbGpo26, cmbGpo27, cmbGpo28, cmbGpo29, cmbGpo30, cmbGpo31, cmbGpo32;
        private ComboBoxEx selectAllCombo, cmbGpo_Other, comboBoxGpiAlarmPin, cmbTriggerStart, cmbTriggerOver;
        private TextBoxX tetGpo_Other, samGpoKeepTime, txbOverDelayTime, txbGpiShakeTimeSend;
        private ButtonX goToOptBtn;
        /// <summary>
        /// Six more GPI labels placed beside the auto-refresh check; they also start as "--".
        /// </summary>
        private LabelX labelGpi1, labelGpi2, labelGpi3, labelGpi4, labelGpi5, labelGpi6;
        /// <summary>
        /// Sixteen GPI state labels shown as two rows of eight; lblGpiN shows input N.
        /// </summary>
        private LabelX lblGpi1, lblGpi2, lblGpi3, lblGpi4, lblGpi5, lblGpi6, lblGpi7, lblGpi8, lblGpi9, lblGpi10, lblGpi11,
            lblGpi12, lblGpi13, lblGpi14, lblGpi15, lblGpi16;
        private ComboBoxEx cmbWiganSwitch, cmbWiganFormat, cmbWiganContent, cmbOsdOnOff, cmbOsdType, cmbOnOrOff, prefixPresetCombo;
        private TextBoxX tetPulseWidth, tetSymbolPeriod;
        private ComboBoxEx easOnOffCombo, easAreaCombo, alarmGpoCombo;
        private TextBoxX easMatchStartBox, easMatchDataBox, easMatchMaskBox, matchKeepTimeBox, unMatchKeepTimeBox, alarmKeepTimeBox;
        private CheckBoxX matchGpo1Check, matchGpo2Check, matchGpo3Check, matchGpo4Check;
        private CheckBoxX unMatchGpo1Check, unMatchGpo2Check, unMatchGpo3Check, unMatchGpo4Check;
        private ComboBoxEx matchGpo1Combo, matchGpo2Combo, matchGpo3Combo, matchGpo4Combo;
        private ComboBoxEx unMatchGpo1Combo, unMatchGpo2Combo, unMatchGpo3Combo, unMatchGpo4Combo;
        private ComboBoxEx udpOnOffCombo, httpOnOffCombo, resumeOnOffCombo;
        private TextBoxX udpIpBox, udpPortBox, udpCycleBox, httpUrlBox, httpCycleBox, httpTimeoutBox;

        // Names the code uses for controls declared under another name, or for the same control
        // under two names (the Wiegand read fills what the Wiegand write sends, the IPv6 read sets
        // the radio the IPv6 write reads).
        private Dictionary<int, string> dictWifiHotspotState => pageNames;
        /// <summary>
        /// Points at the Ethernet IPv6 tab's dhcpRadio, not at the WiFi tab's rb_AutoIp.
        /// </summary>
        private RadioButton autoIpRadio => dhcpRadio;
        /// <summary>
        /// These aliases read their fields on each use, so they give null before
        /// InitializeComponent and otherwise the control currently held.
        /// </summary>
        private ComboBoxEx comboBoxSwitch => cmbWiganSwitch;
        private ComboBoxEx comboBoxFormat => cmbWiganFormat;
        private ComboBoxEx comboBoxContent => cmbWiganContent;
        private TextBoxX txtPulseWidth => tetPulseWidth;
        private TextBoxX txtPulseInterval => tetSymbolPeriod;

        public FrmAppSettings(MainFormV4 mainForm)
        {
            this.mainForm = mainForm;
            // The connection reference is copied once, so a connection the main form makes later
            // is not seen by this dialog.
            this.clientConn = mainForm.clientConn;
            signalLock = new object();
            gpiSignal = new object();
            // Keys are state numbers: -1 not saved, 0 connected, 1 disabled, 2 saved.
            pageNames = new Dictionary<int, string> { { -1, "未保存" }, { 0, "已连接" }, { 1, "已禁用" }, { 2, "已保存" } };
            InitializeComponent();
            // Runs after InitializeComponent, once the reboot hour, minute and second combos
            // exist; those combos are built with no items.
            FillTimeCombos();
        }

        private void StopWorkersOnClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking in code raises CheckedChanged when the box was checked, so
            // OnGpiPollingToggled runs as if the user had turned auto refresh off. The scan worker
            // is stopped after that.
            ckAutoRefreshGpiInfo.Checked = false;
            StopScanWorker();
        }

        /// <summary>
        /// Tab order follows the AddRange list, with WiFi first and selected. Each Init call stores
        /// its tab and panel in the numbered fields and returns the tab. The tooltip must be
        /// attached after the tabs are built, because InitGpioPage creates tooltipText. The link
        /// names COUNT, TAG, ANTENNA_NO, NJ, CR, LF and TAB are what the click reports to
        /// OnMarkupLinkClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superTooltip = new SuperTooltip();
            this.components.Add(this.superTooltip);
            this.mainTabControl = new SuperTabControl();
            this.SuspendLayout();
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Tabs.AddRange(new BaseItem[] {
                InitWifiPage(this.superTabItem1 = new SuperTabItem(), this.superTabControlPanel1 = new SuperTabControlPanel()),
                InitGpioPage(this.superTabItem2 = new SuperTabItem(), this.superTabControlPanel2 = new SuperTabControlPanel()),
                InitOutputPage(this.superTabItem3 = new SuperTabItem(), this.superTabControlPanel3 = new SuperTabControlPanel()),
                InitEasPage(this.superTabItem4 = new SuperTabItem(), this.superTabControlPanel4 = new SuperTabControlPanel()),
                InitReportPage(this.superTabItem5 = new SuperTabItem(), this.superTabControlPanel5 = new SuperTabControlPanel()),
                InitNetworkPage(this.superTabItem6 = new SuperTabItem(), this.superTabControlPanel6 = new SuperTabControlPanel()),
                InitCustomPage(this.superTabItem7 = new SuperTabItem(), this.superTabControlPanel7 = new SuperTabControlPanel()),
                InitCustomPage2(this.superTabItem8 = new SuperTabItem(), this.superTabControlPanel8 = new SuperTabControlPanel())});
            this.mainTabControl.SelectedTabIndex = 0;
            this.superTooltip.MarkupLinkClick += new MarkupLinkClickEventHandler(this.OnMarkupLinkClick);
            this.superTooltip.SetSuperTooltip(this.tooltipText, new SuperTooltipInfo("触发命令", "", "<a href=\"COUNT\">当前盘点命令</a> <a href=\"TAG\">[epc]</a> <a href=\"ANTENNA_NO\">[antNo]</a> <a href=\"NJ\">[nl]</a> <a href=\"CR\">[cr]</a> <a href=\"LF\">[lf]</a> <a href=\"TAB\">[tab]</a>", null, null, eTooltipColor.Gray));
            this.Controls.Add(this.mainTabControl);
            this.ClientSize = new Size(1000, 680);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmAppSettings";
            this.Text = "读写器应用设置";
            this.FormClosing += new FormClosingEventHandler(this.StopWorkersOnClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the WiFi tab with three groups: the switch, the hotspot list with search and
        /// connect, and the IP settings.
        /// </summary>
        private SuperTabItem InitWifiPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "WiFi");
            FlowLayoutPanel f = Grp(p, "WiFi开关", 950, 55);
            wifiOnOffCombo = Put(f, "WiFi", OnOff(), 80);
            // GetSet adds the read and set buttons at the end of the current group, after its
            // fields.
            GetSet(f, GetWifiOnOff, SetWifiOnOff);
            f = Grp(p, "WiFi热点", 950, 270);
            Btn(f, "搜索", OnWifiSearchClick);
            // Breaking after the connect button puts the grid on a row of its own.
            Br(Btn(f, "连接", OnHotspotConnectClick));
            // Put sets only the width; the height is set on the next line.
            dataGridViewX1 = Put(f, null, new DataGridView(), 930);
            dataGridViewX1.Height = 200;
            dataGridViewX1.AllowUserToAddRows = false;
            dataGridViewX1.ReadOnly = true;
            dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewX1.MultiSelect = false;
            dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] {
                column1 = Col("SSID", "SSID", 200), column2 = Col("BSSID", "BSSID", 160), column3 = Col("level", "信号", 70),
                column4 = Col("capabilities", "加密", 260), column5 = Col("stateText", "状态", 90),
                column6 = Col("state", "state", 50), column7 = Col("networkId", "networkId", 50)});
            // state and networkId are kept for each row but hidden, while stateText is the visible
            // state column.
            column6.Visible = column7.Visible = false;
            // DrawRowNumber runs after each row has painted, so it draws on top of the row.
            dataGridViewX1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DrawRowNumber);
            f = Grp(p, "WiFi IP", 950, 110);
            rb_AutoIp = Put(f, null, new RadioButton(), 120);
            rb_AutoIp.Text = "自动获取IP";
            // Automatic IP starts checked.
            rb_AutoIp.Checked = true;
            rb_StrIp = Put(f, null, new RadioButton(), 120);
            rb_StrIp.Text = "静态IP";
            textIPv6 = Put(f, "IPv6", new TextBoxX(), 250);
            // The IPv6 address is shown only and cannot be edited here.
            textIPv6.ReadOnly = true;
            Br(textIPv6);
            txtBoxIP = Put(f, "IP", new TextBoxX(), 110);
            txtBoxMask = Put(f, "掩码", new TextBoxX(), 110);
            txtBoxGateway = Put(f, "网关", new TextBoxX(), 110);
            txtBoxDns1 = Put(f, "DNS1", new TextBoxX(), 110);
            txtBoxDns2 = Put(f, "DNS2", new TextBoxX(), 110);
            // One read and one set button cover the whole IP group, both address modes included.
            GetSet(f, LoadWifiIpSettings, SaveWifiIpSettings);
            return tab;
        }

        /// <summary>
        /// Builds the GPIO tab: 32 GPO outputs plus one free-numbered output, GPI state readouts
        /// with auto refresh, and the GPI trigger settings.
        /// </summary>
        private SuperTabItem InitGpioPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "GPIO");
            FlowLayoutPanel f = Grp(p, "GPO输出", 950, 300);
            selectAllCheck = Put(f, null, new CheckBoxX(), 80);
            selectAllCheck.Text = "全选";
            selectAllCheck.CheckedChanged += new EventHandler(this.ApplyCheckAllToEnabledBoxes);
            selectAllCombo = Put(f, null, Level(), 80);
            selectAllCombo.SelectedIndexChanged += new EventHandler(this.ApplySelectedIndexToEnabledComboBoxes);
            Br(selectAllCombo);
            gpoPairPanel = Put(f, null, new FlowLayoutPanel(), 930);
            gpoPairPanel.Height = 185;
            // The arrays hold the same objects as the fields so that the loop below can lay them
            // out by index.
            CheckBoxX[] chs = { chGpo1 = new CheckBoxX(), chGpo2 = new CheckBoxX(), chGpo3 = new CheckBoxX(), chGpo4 = new CheckBoxX(),
                chGpo5 = new CheckBoxX(), chGpo6 = new CheckBoxX(), chGpo7 = new CheckBoxX(), chGpo8 = new CheckBoxX(),
                chGpo9 = new CheckBoxX(), chGpo10 = new CheckBoxX(), chGpo11 = new CheckBoxX(), chGpo12 = new CheckBoxX(),
                chGpo13 = new CheckBoxX(), chGpo14 = new CheckBoxX(), chGpo15 = new CheckBoxX(), chGpo16 = new CheckBoxX(),
                chGpo17 = new CheckBoxX(), chGpo18 = new CheckBoxX(), chGpo19 = new CheckBoxX(), chGpo20 = new CheckBoxX(),
                chGpo21 = new CheckBoxX(), chGpo22 = new CheckBoxX(), chGpo23 = new CheckBoxX(), chGpo24 = new CheckBoxX(),
                chGpo25 = new CheckBoxX(), chGpo26 = new CheckBoxX(), chGpo27 = new CheckBoxX(), chGpo28 = new CheckBoxX(),
                chGpo29 = new CheckBoxX(), chGpo30 = new CheckBoxX(), chGpo31 = new CheckBoxX(), chGpo32 = new CheckBoxX() };
            ComboBoxEx[] cbs = { cmbGpo1 = Level(), cmbGpo2 = Level(), cmbGpo3 = Level(), cmbGpo4 = Level(), cmbGpo5 = Level(),
                cmbGpo6 = Level(), cmbGpo7 = Level(), cmbGpo8 = Level(), cmbGpo9 = Level(), cmbGpo10 = Level(), cmbGpo11 = Level(),
                cmbGpo12 = Level(), cmbGpo13 = Level(), cmbGpo14 = Level(), cmbGpo15 = Level(), cmbGpo16 = Level(), cmbGpo17 = Level(),
                cmbGpo18 = Level(), cmbGpo19 = Level(), cmbGpo20 = Level(), cmbGpo21 = Level(), cmbGpo22 = Level(), cmbGpo23 = Level(),
                cmbGpo24 = Level(), cmbGpo25 = Level(), cmbGpo26 = Level(), cmbGpo27 = Level(), cmbGpo28 = Level(), cmbGpo29 = Level(),
                cmbGpo30 = Level(), cmbGpo31 = Level(), cmbGpo32 = Level() };
            // GPO n gets check box chs[n-1] and combo cbs[n-1], both tagged with the int n, so
            // CheckBoxesMatchingComboTag can find a combo's partner; for example, cmbGpo7 and
            // chGpo7 both carry 7. These tags are boxed ints, while the EAS tab uses strings.
            for (int i = 0; i < 32; i++)
            {
                chs[i].Text = "GPO" + (i + 1);
                chs[i].Tag = cbs[i].Tag = i + 1;
                Put(gpoPairPanel, null, chs[i], 60);
                Put(gpoPairPanel, null, cbs[i], 75);
                // All 32 level combos share one handler; only the sender's Tag tells them apart.
                cbs[i].SelectedIndexChanged += new EventHandler(this.CheckBoxesMatchingComboTag);
            }
            chGpo_Other = Put(f, null, new CheckBoxX(), 90);
            chGpo_Other.Text = "其他GPO";
            // Free entry for GPO numbers beyond the 32 boxes; the label gives the range 33 to 64.
            tetGpo_Other = Put(f, "编号(33-64)", new TextBoxX(), 50);
            cmbGpo_Other = Put(f, null, Level(), 80);
            samGpoKeepTime = Put(f, "保持时间", new TextBoxX(), 70);
            Btn(f, "设置", ApplyGpoSettings);
            f = Grp(p, "GPI状态", 950, 115);
            LabelX[] lbs = { lblGpi1 = new LabelX(), lblGpi2 = new LabelX(), lblGpi3 = new LabelX(), lblGpi4 = new LabelX(),
                lblGpi5 = new LabelX(), lblGpi6 = new LabelX(), lblGpi7 = new LabelX(), lblGpi8 = new LabelX(),
                lblGpi9 = new LabelX(), lblGpi10 = new LabelX(), lblGpi11 = new LabelX(), lblGpi12 = new LabelX(),
                lblGpi13 = new LabelX(), lblGpi14 = new LabelX(), lblGpi15 = new LabelX(), lblGpi16 = new LabelX() };
            for (int i = 0; i < 16; i++)
            {
                // Put returns the label, so its text is set in the same statement. The condition i
                // % 8 == 7 breaks the row after inputs 8 and 16.
                Put(f, (i + 1) + ":", lbs[i], 35).Text = "--";
                if (i % 8 == 7)
                {
                    Br(lbs[i]);
                }
            }
            // This read button is kept in a field, unlike the other buttons, which live only in
            // their panels.
            goToOptBtn = Btn(f, "读取", RefreshGpiState);
            ckAutoRefreshGpiInfo = Put(f, null, new CheckBoxX(), 80);
            ckAutoRefreshGpiInfo.Text = "自动刷新";
            ckAutoRefreshGpiInfo.CheckedChanged += new EventHandler(this.OnGpiPollingToggled);
            LabelX[] polled = { labelGpi1 = new LabelX(), labelGpi2 = new LabelX(), labelGpi3 = new LabelX(),
                labelGpi4 = new LabelX(), labelGpi5 = new LabelX(), labelGpi6 = new LabelX() };
            for (int i = 0; i < 6; i++)
            {
                Put(f, (i + 1) + ":", polled[i], 35).Text = "--";
            }
            f = Grp(p, "GPI触发", 950, 90);
            // Index 0 is GPI1, up to index 5 for GPI6.
            comboBoxGpiAlarmPin = Put(f, "GPI端口", Cb("GPI1", "GPI2", "GPI3", "GPI4", "GPI5", "GPI6"), 70);
            // Index 0 turns the start trigger off; indexes 1 to 5 are low level, high level,
            // rising edge, falling edge and any edge.
            cmbTriggerStart = Put(f, "启动触发", Cb("触发关闭", "低电平", "高电平", "上升沿", "下降沿", "任意边沿"), 90);
            tooltipText = Put(f, "触发命令", new TextBoxX(), 250);
            // Uses the same levels and edges as the start trigger, plus index 6 for a delayed
            // stop.
            cmbTriggerOver = Put(f, "终止触发", Cb("不终止", "低电平", "高电平", "上升沿", "下降沿", "任意边沿", "延时终止"), 90);
            cmbTriggerOver.SelectedIndexChanged += new EventHandler(this.OnTriggerOverChanged);
            txbOverDelayTime = Put(f, "延时", new TextBoxX(), 60);
            // Starts disabled; OnTriggerOverChanged is the handler attached to the stop-trigger
            // combo.
            txbOverDelayTime.Enabled = false;
            chkBoxAllowLevelReport = Put(f, null, new CheckBoxX(), 100);
            chkBoxAllowLevelReport.Text = "电平上报";
            ckGpiShakeTimeSet = Put(f, null, new CheckBoxX(), 80);
            ckGpiShakeTimeSet.Text = "去抖时间";
            txbGpiShakeTimeSend = Put(f, null, new TextBoxX(), 60);
            // One read and one set button cover the whole trigger group.
            GetSet(f, OnGetGpiTriggerClick, OnSetGpiTriggerClick);
            return tab;
        }

        /// <summary>
        /// Builds the tab for Wiegand output, the buzzer and USB keyboard output.
        /// </summary>
        private SuperTabItem InitOutputPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "韦根/蜂鸣器/键盘");
            FlowLayoutPanel f = Grp(p, "韦根", 950, 60);
            // These Wiegand controls are the ones that comboBoxSwitch, comboBoxFormat,
            // comboBoxContent, txtPulseWidth and txtPulseInterval reach.
            cmbWiganSwitch = Put(f, "开关", OnOff(), 60);
            // Index 0 is WG26, 1 is WG34 and 2 is WG66.
            cmbWiganFormat = Put(f, "格式", Cb("WG26", "WG34", "WG66"), 80);
            cmbWiganContent = Put(f, "内容", Cb("EPC", "TID", "用户区"), 80);
            tetPulseWidth = Put(f, "脉宽", new TextBoxX(), 60);
            tetSymbolPeriod = Put(f, "周期", new TextBoxX(), 60);
            GetSet(f, OnGetWiegandClick, ApplyWiegandSettings);
            f = Grp(p, "蜂鸣器", 950, 60);
            // There are two separate buzzer switches with their own set buttons: cmbOsdOnOff and
            // the type sit before ApplyBeepSettings, and cmbOnOrOff sits before ApplyBeepOnOff.
            cmbOsdOnOff = Put(f, "开关", OnOff(), 60);
            cmbOsdType = Put(f, "类型", Cb("0", "1", "2"), 60);
            Btn(f, "设置", ApplyBeepSettings);
            cmbOnOrOff = Put(f, "蜂鸣器开关", OnOff(), 60);
            Btn(f, "设置", ApplyBeepOnOff);
            f = Grp(p, "USB键盘", 950, 90);
            usbKeyboardCombo = Put(f, "开关", OnOff(), 60);
            encodeCombo = Put(f, "编码", Cb("HEX", "ASCII"), 80);
            Br(encodeCombo);
            // One array serves both preset combos; Items.AddRange copies its entries, so the two
            // lists stay independent.
            string[] presets = { "无", "自定义", "预设1", "预设2", "预设3" };
            prefixPresetCombo = Put(f, "前缀", Cb(presets), 80);
            // Prefix and suffix each have their own preset handler, and their texts are held in
            // plain TextBox controls.
            prefixPresetCombo.SelectedIndexChanged += new EventHandler(this.PrefixPresetChanged);
            prefixBox = Put(f, null, new TextBox(), 150);
            suffixPresetCombo = Put(f, "后缀", Cb(presets), 80);
            suffixPresetCombo.SelectedIndexChanged += new EventHandler(this.SuffixPresetChanged);
            suffixBox = Put(f, null, new TextBox(), 150);
            GetSet(f, GetUsbKeyboard, SetUsbKeyboard);
            return tab;
        }

        /// <summary>
        /// Builds the EAS tab: match rules with GPO outputs for matched and unmatched tags, and the
        /// alarm output.
        /// </summary>
        private SuperTabItem InitEasPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "EAS/报警");
            FlowLayoutPanel f = Grp(p, "EAS", 950, 150);
            easOnOffCombo = Put(f, "开关", OnOff(), 60);
            // Index 0 is the reserved area, 1 EPC, 2 TID and 3 user memory.
            easAreaCombo = Put(f, "匹配区", Cb("保留区", "EPC", "TID", "用户区"), 80);
            easMatchStartBox = Put(f, "起始", new TextBoxX(), 50);
            easMatchDataBox = Put(f, "数据", new TextBoxX(), 200);
            easMatchMaskBox = Put(f, "掩码", new TextBoxX(), 200);
            Br(easMatchMaskBox);
            CheckBoxX[] mc = { matchGpo1Check = new CheckBoxX(), matchGpo2Check = new CheckBoxX(), matchGpo3Check = new CheckBoxX(), matchGpo4Check = new CheckBoxX() };
            ComboBoxEx[] mb = { matchGpo1Combo = Level(), matchGpo2Combo = Level(), matchGpo3Combo = Level(), matchGpo4Combo = Level() };
            CheckBoxX[] uc = { unMatchGpo1Check = new CheckBoxX(), unMatchGpo2Check = new CheckBoxX(), unMatchGpo3Check = new CheckBoxX(), unMatchGpo4Check = new CheckBoxX() };
            ComboBoxEx[] ub = { unMatchGpo1Combo = Level(), unMatchGpo2Combo = Level(), unMatchGpo3Combo = Level(), unMatchGpo4Combo = Level() };
            firstGroupPanel = Put(f, "匹配输出", new FlowLayoutPanel(), 600);
            matchKeepTimeBox = Put(f, "保持时间", new TextBoxX(), 60);
            Br(matchKeepTimeBox);
            secondGroupPanel = Put(f, "不匹配输出", new FlowLayoutPanel(), 600);
            unMatchKeepTimeBox = Put(f, "保持时间", new TextBoxX(), 60);
            for (int i = 0; i < 4; i++)
            {
                mc[i].Text = uc[i].Text = "GPO" + (i + 1);
                // The string tags "1" to "4" pair GPO n in the match panel with GPO n in the
                // unmatched panel. A change in one panel goes to the handler named for the other
                // panel's group.
                mc[i].Tag = uc[i].Tag = (i + 1).ToString();
                mc[i].CheckedChanged += new EventHandler(this.ToggleTaggedCheckBoxInSecondGroup);
                uc[i].CheckedChanged += new EventHandler(this.ToggleTaggedCheckBoxInFirstGroup);
                Put(firstGroupPanel, null, mc[i], 60);
                Put(firstGroupPanel, null, mb[i], 75);
                Put(secondGroupPanel, null, uc[i], 60);
                Put(secondGroupPanel, null, ub[i], 75);
            }
            // Set after the loop so both panels keep their four pairs at the height of one line.
            firstGroupPanel.Height = secondGroupPanel.Height = 30;
            GetSet(f, LoadEasSettings, SaveEasSettings);
            f = Grp(p, "报警输出", 950, 60);
            // Index 0 is GPO1.
            alarmGpoCombo = Put(f, "GPO", Cb("GPO1", "GPO2", "GPO3", "GPO4"), 70);
            alarmKeepTimeBox = Put(f, "保持时间", new TextBoxX(), 60);
            GetSet(f, LoadAlarmPerform, SaveAlarmPerform);
            return tab;
        }

        /// <summary>
        /// Builds the tab for UDP and HTTP reporting, resume, group reporting, middleware and HTTP
        /// upgrade.
        /// </summary>
        private SuperTabItem InitReportPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "数据上报");
            FlowLayoutPanel f = Grp(p, "UDP上报", 950, 60);
            udpOnOffCombo = Put(f, "开关", OnOff(), 60);
            udpIpBox = Put(f, "IP", new TextBoxX(), 120);
            udpPortBox = Put(f, "端口", new TextBoxX(), 60);
            udpCycleBox = Put(f, "周期", new TextBoxX(), 60);
            GetSet(f, LoadUdpReport, SaveUdpReport);
            f = Grp(p, "HTTP上报", 950, 60);
            httpOnOffCombo = Put(f, "开关", OnOff(), 60);
            httpUrlBox = Put(f, "URL", new TextBoxX(), 300);
            httpCycleBox = Put(f, "周期", new TextBoxX(), 60);
            httpTimeoutBox = Put(f, "超时", new TextBoxX(), 60);
            GetSet(f, LoadHttpReport, SaveHttpReport);
            // Groups 470 wide are half the width of the 950 groups, so two of them can share a row
            // when the window is wide enough.
            f = Grp(p, "断点续传", 470, 60);
            resumeOnOffCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, LoadResumeSetting, SaveResumeSetting);
            f = Grp(p, "分组上报", 470, 60);
            groupOnOffCombo = Put(f, "开关", OnOff(), 60);
            groupTypeCombo = Put(f, "类型", Cb("0", "1", "2"), 50);
            cycleTimeBox = Put(f, "周期", new TextBoxX(), 60);
            GetSet(f, GetGroupReport, SetGroupReport);
            f = Grp(p, "中间件", 950, 90);
            middlewareOnOffCombo = Put(f, "开关", OnOff(), 60);
            middlewareTypeCombo = Put(f, "类型", Cb("0", "1", "2"), 50);
            middlewareUrlBox = Put(f, "URL", new TextBoxX(), 300);
            Br(middlewareUrlBox);
            middlewareUsernameBox = Put(f, "用户名", new TextBoxX(), 120);
            middlewarePasswordBox = Put(f, "密码", new TextBoxX(), 120);
            middlewareCustomIdBox = Put(f, "客户ID", new TextBoxX(), 120);
            GetSet(f, LoadMiddlewareSettings, SetMiddlewareConfig);
            f = Grp(p, "HTTP升级", 950, 60);
            httpUpgradeUrlBox = Put(f, "URL", new TextBoxX(), 400);
            // The upgrade has only a single action button and no read.
            Btn(f, "升级", SaveHttpUpgrade);
            return tab;
        }

        /// <summary>
        /// Builds the tab for 4G, network priority, Ethernet IPv6, watchdog, IO keys, GPS and
        /// temperature control.
        /// </summary>
        private SuperTabItem InitNetworkPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "网络/设备");
            FlowLayoutPanel f = Grp(p, "4G", 950, 60);
            net4GCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, GetNet4G, SetNet4G);
            Btn(f, "4G IP", GetNet4GIp);
            Btn(f, "ICCID", GetNet4GIccid);
            Btn(f, "网络状态", GetInternetState);
            // Index 0 is Ethernet, 1 is WiFi and 2 is 4G.
            internetTopCombo = Put(f, "网络优先", Cb("以太网", "WiFi", "4G"), 80);
            Btn(f, "设置", SetInternetTop);
            f = Grp(p, "以太网IPv6", 950, 115);
            // dhcpRadio and staticIpRadio share this panel, so they exclude each other but not the
            // WiFi tab's radios; autoIpRadio reads dhcpRadio.
            dhcpRadio = Put(f, null, new RadioButton(), 100);
            dhcpRadio.Text = "自动获取";
            dhcpRadio.Checked = true;
            staticIpRadio = Put(f, null, new RadioButton(), 100);
            staticIpRadio.Text = "静态地址";
            linkLocalBox = Put(f, "本地链路", new TextBoxX(), 250);
            linkLocalBox.ReadOnly = true;
            Br(linkLocalBox);
            ipBox = Put(f, "IP", new TextBoxX(), 200);
            // Holds the IPv6 prefix length, although the field is named maskBox.
            maskBox = Put(f, "前缀长度", new TextBoxX(), 40);
            gatewayBox = Put(f, "网关", new TextBoxX(), 150);
            dns1Box = Put(f, "DNS1", new TextBoxX(), 100);
            dns2Box = Put(f, "DNS2", new TextBoxX(), 100);
            GetSet(f, GetEthernetIPv6, SetEthernetIPv6);
            f = Grp(p, "看门狗", 470, 60);
            watchDogCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, GetWatchDog, SetWatchDog);
            f = Grp(p, "IO按键", 470, 60);
            Btn(f, "读取按键状态", GetIoKeyState);
            f = Grp(p, "GPS", 950, 60);
            gpsCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, GetGps, SetGps);
            gpsItemCombo = Put(f, "查询项", Cb("0", "1", "2", "3"), 50);
            Btn(f, "查询", GetGpsItem);
            f = Grp(p, "温度控制", 950, 60);
            temperatureOnOffCombo = Put(f, "开关", OnOff(), 60);
            thresholdBox = Put(f, "阈值(℃)", new TextBoxX(), 60);
            actionCombo = Put(f, "动作", Cb("0", "1", "2"), 50);
            // This is a label, so the temperature is shown and never edited.
            temperatureLabel = Put(f, "当前温度", new LabelX(), 80);
            GetSet(f, GetTemperatureControl, SetTemperatureControl);
            return tab;
        }

        /// <summary>
        /// Builds the first custom tab with five project-specific groups, each with its own read
        /// and set.
        /// </summary>
        private SuperTabItem InitCustomPage(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "定制1");
            FlowLayoutPanel f = Grp(p, "SF叉车", 950, 90);
            buildingIdBox = Put(f, "楼栋ID", new TextBoxX(), 100);
            forkIdBox = Put(f, "叉车ID", new TextBoxX(), 100);
            productIdBox = Put(f, "产品ID", new TextBoxX(), 80);
            productKeyBox = Put(f, "产品Key", new TextBoxX(), 120);
            productPwdBox = Put(f, "产品密码", new TextBoxX(), 120);
            Br(productPwdBox);
            deviceImeiBox = Put(f, "IMEI", new TextBoxX(), 120);
            devicePwdBox = Put(f, "设备密码", new TextBoxX(), 120);
            mqttServerLinkBox = Put(f, "MQTT", new TextBoxX(), 250);
            // One read and one set button cover all seven fields of this group.
            GetSet(f, LoadSfFork, SaveSfFork);
            f = Grp(p, "DW通道防盗", 950, 90);
            guardOnOffCombo = Put(f, "开关", OnOff(), 60);
            guardCycleBox = Put(f, "周期", new TextBoxX(), 60);
            guardTimeoutBox = Put(f, "超时", new TextBoxX(), 60);
            guardLsUrlBox = Put(f, "URL", new TextBoxX(), 300);
            Br(guardLsUrlBox);
            // The in and out inputs each pick one of GPI1 to GPI4, with index 0 as GPI1.
            guardInGpiCombo = Put(f, "进GPI", Cb("GPI1", "GPI2", "GPI3", "GPI4"), 70);
            guardOutGpiCombo = Put(f, "出GPI", Cb("GPI1", "GPI2", "GPI3", "GPI4"), 70);
            guardInOutTimeoutBox = Put(f, "进出超时", new TextBoxX(), 60);
            guardChannelNoBox = Put(f, "通道号", new TextBoxX(), 80);
            GetSet(f, LoadDwChannelGuard, SaveDwChannelGuard);
            f = Grp(p, "Cykeo PLC", 470, 60);
            cykeoOnOffCombo = Put(f, "开关", OnOff(), 60);
            cykeoReadTimeoutBox = Put(f, "读超时", new TextBoxX(), 60);
            GetSet(f, LoadCykeoTcpPlc, SaveCykeoTcpPlc);
            f = Grp(p, "天线点灯", 470, 60);
            antennaLedCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, LoadAntennaLed, SaveAntennaLed);
            f = Grp(p, "CCB通道防盗", 470, 60);
            ccbGuardOnOffCombo = Put(f, "开关", OnOff(), 60);
            GetSet(f, LoadCcbGuardOnOff, SaveCcbGuardOnOff);
            f = Grp(p, "JSZY", 950, 90);
            jszyOnOffCombo = Put(f, "开关", OnOff(), 60);
            jszyStartTimeBox = Put(f, "开始", new TextBoxX(), 60);
            jszyOverTimeBox = Put(f, "结束", new TextBoxX(), 60);
            jszyStackTimeBox = Put(f, "堆叠", new TextBoxX(), 60);
            jszyMinReadCountBox = Put(f, "最少次数", new TextBoxX(), 60);
            jszyHttpTimeoutBox = Put(f, "HTTP超时", new TextBoxX(), 60);
            Br(jszyHttpTimeoutBox);
            jszyLsUrlBox = Put(f, "URL", new TextBoxX(), 300);
            GetSet(f, LoadJszy, SaveJszy);
            return tab;
        }

        /// <summary>
        /// Builds the second custom tab: lock control, timed reboot with remote settings, device
        /// management and the sorter.
        /// </summary>
        private SuperTabItem InitCustomPage2(SuperTabItem tab, SuperTabControlPanel page)
        {
            FlowLayoutPanel p = Page(tab, page, "定制2");
            FlowLayoutPanel f = Grp(p, "锁控", 950, 90);
            // Indexes start at 0 for cabinet 1 and lock 1.
            lockCabinetCombo = Put(f, "柜号", Cb("1", "2", "3", "4"), 50);
            lockNoCombo = Put(f, "锁号", Cb("1", "2", "3", "4", "5", "6", "7", "8"), 50);
            lockDelayBox = Put(f, "延时", new TextBoxX(), 60);
            Btn(f, "开锁", SaveReadiotLock);
            Btn(f, "读取锁状态", LoadReadiotLock);
            lockCheckGroup = Put(f, null, new GroupBox(), 700);
            lockCheckGroup.Text = "锁状态(勾选=关)";
            lockCheckGroup.Height = 40;
            // The eight boxes live only in lockCheckGroup.Controls, tagged with the strings "1" to
            // "8". A GroupBox has no flow, so each box is placed by Bounds: box i sits at x = 10 +
            // (i - 1) * 60, so box 8 spans 430 to 480 inside the 700-wide group.
            for (int i = 1; i <= 8; i++)
            {
                CheckBoxX c = new CheckBoxX();
                c.Text = i.ToString();
                c.Tag = i.ToString();
                c.Bounds = new Rectangle(10 + (i - 1) * 60, 15, 50, 20);
                lockCheckGroup.Controls.Add(c);
            }
            f = Grp(p, "定时重启/远程", 950, 90);
            onOffCombo = Put(f, "模式", OnOff(), 60);
            remoteIpBox = Put(f, "远程IP", new TextBoxX(), 120);
            remotePortBox = Put(f, "端口", new TextBoxX(), 60);
            channelNoBox = Put(f, "通道号", new TextBoxX(), 60);
            cipherBox = Put(f, "密钥", new TextBoxX(), 120);
            Br(cipherBox);
            serialNoBox = Put(f, "序列号", new TextBoxX(), 120);
            rebootCheck = Put(f, null, new CheckBoxX(), 80);
            rebootCheck.Text = "定时重启";
            // Built empty; FillTimeCombos, called by the constructor, runs after these combos
            // exist.
            rebootHourCombo = Put(f, null, Cb(), 50);
            rebootMinuteCombo = Put(f, ":", Cb(), 50);
            rebootSecondCombo = Put(f, ":", Cb(), 50);
            GetSet(f, LoadSzszOnOff, ApplySzszOnOff);
            f = Grp(p, "设备管理", 950, 90);
            deviceOnOffCombo = Put(f, "模式", OnOff(), 60);
            deviceCipherBox = Put(f, "密钥", new TextBoxX(), 120);
            mainServerUrlBox = Put(f, "主服务器", new TextBoxX(), 300);
            Br(mainServerUrlBox);
            backServerUrl1Box = Put(f, "备用1", new TextBoxX(), 250);
            backServerUrl2Box = Put(f, "备用2", new TextBoxX(), 250);
            GetSet(f, LoadDeviceManager, ApplyDeviceManager);
            f = Grp(p, "分拣", 950, 120);
            sorterOnOffCombo = Put(f, "模式", OnOff(), 60);
            serverIpBox = Put(f, "服务器IP", new TextBoxX(), 120);
            serverPortBox = Put(f, "端口", new TextBoxX(), 60);
            lineSpeedBox = Put(f, "线速", new TextBoxX(), 60);
            Br(lineSpeedBox);
            packageIntervalBox = Put(f, "包间隔", new TextBoxX(), 60);
            packageMinWidthBox = Put(f, "最小宽度", new TextBoxX(), 60);
            triggerOffsetBox = Put(f, "触发偏移", new TextBoxX(), 60);
            // One box serves both the filter count and the GK number, as its label shows, and all
            // four buttons below use it.
            filterCountBox = Put(f, "过滤次数/GK号", new TextBoxX(), 60);
            Btn(f, "读取", LoadSorterSettings);
            // Uses separate read and set buttons instead of GetSet, with a break so the GK buttons
            // start a new row.
            Br(Btn(f, "设置", ApplySorterSettings));
            Btn(f, "读取GK号", LoadGkNo);
            Btn(f, "设置GK号", ApplyGkNo);
            return tab;
        }

        /// <summary>
        /// Links the tab and panel in both directions, docks the panel in the tab control and gives
        /// it a scrolling flow panel, which it returns for Grp to fill.
        /// </summary>
        private FlowLayoutPanel Page(SuperTabItem tab, SuperTabControlPanel page, string text)
        {
            tab.Text = text;
            tab.AttachedControl = page;
            page.TabItem = tab;
            page.Dock = DockStyle.Fill;
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Fill;
            p.AutoScroll = true;
            page.Controls.Add(p);
            mainTabControl.Controls.Add(page);
            return p;
        }

        /// <summary>
        /// The GroupBox keeps a fixed size, so controls past its edges are clipped and each height
        /// must fit the rows Put adds. It returns the inner flow so callers add into the box.
        /// </summary>
        private FlowLayoutPanel Grp(Control parent, string text, int w, int h)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.Size = new Size(w, h);
            FlowLayoutPanel f = new FlowLayoutPanel();
            f.Dock = DockStyle.Fill;
            g.Controls.Add(f);
            parent.Controls.Add(g);
            return f;
        }

        /// <summary>
        /// The label is added first so it sits to the control's left, and its top margin of 7 lines
        /// its text up with the control. A null label adds nothing. Only the width is set, and the
        /// control is returned typed so callers can store and chain it.
        /// </summary>
        private T Put<T>(Control parent, string label, T c, int w) where T : Control
        {
            if (label != null)
            {
                Label l = new Label();
                l.Text = label;
                l.AutoSize = true;
                l.Margin = new Padding(6, 7, 0, 0);
                parent.Controls.Add(l);
            }
            c.Width = w;
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Every button is 80 wide, and the handler is attached before the button is added.
        /// </summary>
        private ButtonX Btn(Control parent, string text, EventHandler h)
        {
            ButtonX b = new ButtonX();
            b.Text = text;
            b.Click += h;
            return Put(parent, null, b, 80);
        }

        /// <summary>
        /// The read button always comes before the set button.
        /// </summary>
        private void GetSet(Control parent, EventHandler get, EventHandler set)
        {
            Btn(parent, "读取", get);
            Btn(parent, "设置", set);
        }

        /// <summary>
        /// The parent must already be a FlowLayoutPanel, so call this only after Put has added c.
        /// Any other parent throws InvalidCastException, and a missing parent throws
        /// NullReferenceException. The break follows c.
        /// </summary>
        private void Br(Control c)
        {
            ((FlowLayoutPanel)c.Parent).SetFlowBreak(c, true);
        }

        /// <summary>
        /// DropDownList lets users pick only listed items. Nothing is selected at first, so
        /// SelectedIndex stays -1 until code or the user sets it. Cb() gives an empty list.
        /// </summary>
        private ComboBoxEx Cb(params string[] items)
        {
            ComboBoxEx c = new ComboBoxEx();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(items);
            return c;
        }

        private ComboBoxEx OnOff()
        {
            // Index 0 is off and 1 is on, so SelectedIndex works as a 0/1 flag.
            return Cb("关", "开");
        }

        private ComboBoxEx Level()
        {
            // Index 0 is low level and 1 is high level.
            return Cb("低电平", "高电平");
        }

        private DataGridViewTextBoxColumn Col(string name, string text, int w)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            // Name is the key used to find cells, and HeaderText is what users see.
            c.Name = name;
            c.HeaderText = text;
            c.Width = w;
            return c;
        }
    }
}

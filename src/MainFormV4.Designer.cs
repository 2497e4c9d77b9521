using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Instrumentation;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// The main window's view: the controls MainFormV4's code uses that no other piece declares,
    /// the window's layout and the wiring of its handlers.
    /// </summary>
    public partial class MainFormV4
    {
        // Tool strips: inventory and sensor reads, tag operations, reader tools.
        private ToolStrip actionButton1;
        private ToolStrip actionButton2;
        private ToolStrip actionButton3;
        private ToolStripButton optionButton1, optionButton2, metroButtonConnectNetWork, optionButton4, optionButton5, optionButton6;
        private ToolStripButton optionButton7, optionButton8, optionButton9, optionButton10, optionButton11, optionButton12;
        private ToolStripMenuItem filterMenuItem, deleteMenuItem, tsmBuzz, exportMenuItem;
        private DataGridViewTextBoxColumn antColumn1, antColumn2, antColumn3, antColumn4, antColumn5, antColumn6, antColumn7, antColumn8;
        private DataGridViewTextBoxColumn antColumn9, antColumn10, antColumn11, antColumn12, antColumn13, antColumn14, antColumn15, antColumn16;
        // Tag holders: antenna mask, protocol index (0 EPC .. 5 6D), inventory mode (0 single, 1 continuous).
        private GroupBox antennaControl, inventoryModeControl, inventoryModeHolder;
        private CheckBoxX checkAllBox, uncheckAllBox, gbCycleInventory;
        private RadioButton repeatCheck;
        private CheckBox rawDataLogCheck;
        private TextBox logControl;
        private Label labelMcuTemperature;
        private GaugeControl speedGauge;
        private bool waitForReturn;
        private bool stopBeforeInventory;
        private int apiLogNum;
        private const int TIMES_CTRL_LOGS = 5000;
        private string sessionAddress = AppConfigControl.Instance.RootPath + "session.log";
        private string runAddress = AppConfigControl.Instance.RootPath + "run.log";

        private static T Item<T>(T item, string text, EventHandler click) where T : ToolStripItem
        {
            item.Text = text;
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        private static T Put<T>(Control parent, T control, string text, int x, int y, int width) where T : Control
        {
            control.Text = text;
            control.SetBounds(x, y, width, 22);
            parent.Controls.Add(control);
            return control;
        }

        private static DataGridViewColumn Col(DataGridViewColumn column, string name, string header, int width)
        {
            column.Name = name;
            column.HeaderText = header;
            column.Width = width;
            return column;
        }

        private static ToolStrip Strip(params ToolStripItem[] items)
        {
            ToolStrip strip = new ToolStrip();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Items.AddRange(items);
            return strip;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.SuspendLayout();

            // App menu: connection, TCP server and the dialogs; the shell's settings button switches the language.
            this.metroShell = new MetroShell();
            this.metroShell.Dock = DockStyle.Top;
            this.metroShell.Height = 26;
            this.metroShell.SettingsButtonText = "中文/English";
            this.metroShell.SettingsButtonClick += new EventHandler(this.ToggleLanguage);
            ButtonItem connect = Item(new ButtonItem(), "连接", null);
            connect.SubItems.AddRange(new BaseItem[] {
                Item(new ButtonItem(), "TCP", this.OnConnectTypeZeroClick),
                Item(new ButtonItem(), "串口", this.OnConnectTypeOneClick),
                Item(new ButtonItem(), "USB", this.OnConnectTypeTwoClick),
                Item(new ButtonItem(), "Socket", this.OnConnectTypeThreeClick),
                Item(new ButtonItem(), "TCP服务器", this.ShowTcpServerDialog)});
            MetroAppButton app = Item(new MetroAppButton(), "菜单", null);
            app.SubItems.AddRange(new BaseItem[] {
                connect,
                Item(new ButtonItem(), "读写器设置", this.OpenAppSettings),
                Item(new ButtonItem(), "射频设置", this.OpenRfidSettings),
                Item(new ButtonItem(), "性能测试", this.OpenPerformance),
                Item(new ButtonItem(), "典型应用", this.OpenTypicalApp),
                Item(new ButtonItem(), "测试", this.OpenTest),
                Item(new ButtonItem(), "HTTP监听", this.OpenHttpReportListener),
                Item(new ButtonItem(), "退出", this.ExitApplication)});
            this.metroShell.Items.AddRange(new BaseItem[] { app });

            this.viewDropDown = Item(new ToolStripDropDownButton(), "编码", null);
            this.viewDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("编码0") { Tag = "0", Checked = true }, new ToolStripMenuItem("编码1") { Tag = "1" },
                new ToolStripMenuItem("编码2") { Tag = "2" }, new ToolStripMenuItem("编码3") { Tag = "3" }});
            this.viewDropDown.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.EncodingMenuItemClicked);
            ToolStripDropDownButton columns = Item(new ToolStripDropDownButton(), "列", null);
            columns.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("TID") { Tag = "TID", CheckOnClick = true, Checked = true },
                new ToolStripMenuItem("用户区") { Tag = "Userdata", CheckOnClick = true, Checked = true },
                new ToolStripMenuItem("保留区") { Tag = "Reserved", CheckOnClick = true, Checked = true },
                new ToolStripMenuItem("RSSI") { Tag = "Rssi", CheckOnClick = true, Checked = true }});
            columns.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.ToggleColumnVisibility);
            this.actionButton1 = Strip(
                this.optionButton1 = Item(new ToolStripButton(), "盘点", this.SendInventory),
                this.optionButton2 = Item(new ToolStripButton(), "盘点TID", this.SendInventoryWithTid),
                this.metroButtonConnectNetWork = Item(new ToolStripButton(), "自定义盘点", this.ShowCustomInventoryDialog),
                this.optionButton4 = Item(new ToolStripButton(), "盘点过滤", this.OpenInventoryFilter),
                new ToolStripSeparator(),
                this.optionButton5 = Item(new ToolStripButton(), "保留区(湿度)", this.ReadReservedBank),
                this.optionButton6 = Item(new ToolStripButton(), "LTU27", this.ReadCtesiusMode1),
                this.optionButton7 = Item(new ToolStripButton(), "LTU31", this.ReadCtesiusMode2),
                this.optionButton8 = Item(new ToolStripButton(), "用户区+保留区", this.ReadUserAndReservedBanks),
                this.optionButton9 = Item(new ToolStripButton(), "MagnusS3", this.ReadMagnusS3),
                this.optionButton10 = Item(new ToolStripButton(), "Quanray", this.ReadQuanrayMode),
                this.optionButton11 = Item(new ToolStripButton(), "用户区", this.ReadUserdataBank),
                new ToolStripSeparator(),
                this.optionButton12 = Item(new ToolStripButton(), "混合盘点", this.RunHybridInventory),
                new ToolStripSeparator(),
                Item(new ToolStripButton(), "停止", this.StopInventory),
                Item(new ToolStripButton(), "清空", this.clearCtxTls_Click),
                columns,
                this.viewDropDown,
                new ToolStripSeparator(),
                Item(new ToolStripButton(), "断开", this.OnFormClosed));
            this.actionButton2 = Strip(
                Item(new ToolStripButton(), "写EPC", this.OnWriteEpcClick),
                Item(new ToolStripButton(), "写用户区", this.btnWriteUserdata_Click),
                Item(new ToolStripButton(), "标签操作", this.OnOptionClick),
                Item(new ToolStripButton(), "超级读写", this.OnSuperRwClick));
            this.actionButton3 = Strip(
                Item(new ToolStripButton(), "复位", this.OnResetClick),
                Item(new ToolStripButton(), "恢复出厂", this.RestoreDefaultsClick),
                Item(new ToolStripButton(), "刷新", this.RefreshClick),
                Item(new ToolStripButton(), "获取缓存", this.linkGetCache_Click),
                Item(new ToolStripButton(), "清除缓存", this.ClearCacheClick),
                Item(new ToolStripButton(), "导出TXT", this.ExportTxtClick),
                Item(new ToolStripButton(), "导出Excel", this.ExportExcelClick),
                Item(new ToolStripButton(), "自定义命令", this.CustomCommandClick),
                Item(new ToolStripButton(), "指令透传", this.CmdTransportClick),
                Item(new ToolStripButton(), "Lite升级", this.linkLiteOS_Click),
                Item(new ToolStripButton(), "模块升级", this.UpgradeWindowClick),
                Item(new ToolStripButton(), "设备信息", this.InfoClick));
            ToolStrip always = Strip(
                Item(new ToolStripButton(), "UDP搜索", this.tsbUdpMulticast_Click),
                Item(new ToolStripButton(), "清空日志", this.ClearOutput));

            // Tag grid: cells are filled by position (see the tag handlers) and addressed by these names.
            this.dataGrid = new DataGridViewPlus();
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersWidth = 50;
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
                Col(new DataGridViewTextBoxColumn(), "ReaderName", "读写器", 90), Col(new DataGridViewTextBoxColumn(), "Type", "类型", 50),
                Col(new DataGridViewImageColumn(), "Icon", "", 24), Col(new DataGridViewTextBoxColumn(), "ChipType", "芯片", 70),
                Col(new DataGridViewTextBoxColumn(), "CtesiusLTU27", "LTU27", 60), Col(new DataGridViewTextBoxColumn(), "CtesiusLTU31", "LTU31", 60),
                Col(new DataGridViewTextBoxColumn(), "Nvm2d", "温度", 60), Col(new DataGridViewTextBoxColumn(), "Humidity", "湿度", 60),
                Col(new DataGridViewTextBoxColumn(), "EPC", "EPC", 220), Col(new DataGridViewTextBoxColumn(), "TID", "TID", 200),
                Col(new DataGridViewTextBoxColumn(), "Userdata", "用户区", 100), Col(new DataGridViewTextBoxColumn(), "Reserved", "保留区", 100),
                Col(new DataGridViewTextBoxColumn(), "EpcBlock", "EPC块", 80), Col(new DataGridViewTextBoxColumn(), "TimeCount", "次数", 60)});
            DataGridViewTextBoxColumn[] antColumns = {
                this.antColumn1 = new DataGridViewTextBoxColumn(), this.antColumn2 = new DataGridViewTextBoxColumn(),
                this.antColumn3 = new DataGridViewTextBoxColumn(), this.antColumn4 = new DataGridViewTextBoxColumn(),
                this.antColumn5 = new DataGridViewTextBoxColumn(), this.antColumn6 = new DataGridViewTextBoxColumn(),
                this.antColumn7 = new DataGridViewTextBoxColumn(), this.antColumn8 = new DataGridViewTextBoxColumn(),
                this.antColumn9 = new DataGridViewTextBoxColumn(), this.antColumn10 = new DataGridViewTextBoxColumn(),
                this.antColumn11 = new DataGridViewTextBoxColumn(), this.antColumn12 = new DataGridViewTextBoxColumn(),
                this.antColumn13 = new DataGridViewTextBoxColumn(), this.antColumn14 = new DataGridViewTextBoxColumn(),
                this.antColumn15 = new DataGridViewTextBoxColumn(), this.antColumn16 = new DataGridViewTextBoxColumn()};
            for (int i = 1; i <= 32; i++)
            {
                this.dataGrid.Columns.Add(Col(i <= 16 ? antColumns[i - 1] : new DataGridViewTextBoxColumn(), "分组" + i, "天线" + i, 50));
            }
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
                Col(new DataGridViewTextBoxColumn(), "Rssi", "RSSI", 50), Col(new DataGridViewTextBoxColumn(), "Dbm", "dBm", 50),
                Col(new DataGridViewTextBoxColumn(), "CRC", "CRC", 60), Col(new DataGridViewTextBoxColumn(), "Frequency", "频点", 70),
                Col(new DataGridViewTextBoxColumn(), "Phase", "相位", 70), Col(new DataGridViewTextBoxColumn(), "LastTime", "时间", 150),
                Col(new DataGridViewTextBoxColumn(), "Epc2v2Challenge", "Challenge", 100), Col(new DataGridViewTextBoxColumn(), "Epc2v2TagResponse", "Response", 100)});
            // Antenna columns n = 1..16 are the columns antennaPower + n.
            this.antennaPower = this.antColumn1.Index - 1;
            this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.FormatCellImage);
            this.dataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.SelectCellOnRightClick);
            this.dataGrid.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.ShowAntennaHubDetail);
            // Mono's grid raises no ColumnHeaderMouseDoubleClick: there a double click on a header cell stands for it.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.dataGrid.MouseDoubleClick += (s, e) =>
                {
                    DataGridView.HitTestInfo hit = this.dataGrid.HitTest(e.X, e.Y);
                    if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                    {
                        this.ShowAntennaHubDetail(s, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, -1, e.X, e.Y, e));
                    }
                };
            }
            this.dataGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DrawRowNumber);
            this.dataGrid.MouseDown += new MouseEventHandler(this.ClearCurrentCell);
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
                this.filterMenuItem = Item(new ToolStripMenuItem(), "复制", this.CopySelectedCell),
                this.deleteMenuItem = Item(new ToolStripMenuItem(), "停止", this.OnReadButtonClick),
                this.tsmBuzz = Item(new ToolStripMenuItem(), "清除全部", this.OnSecondaryClick),
                this.exportMenuItem = Item(new ToolStripMenuItem(), "读写性能测试", this.RunPerformanceTest),
                Item(new ToolStripMenuItem(), "清空列表", this.ResetInventoryData)});
            this.gridContextMenu.Opening += new CancelEventHandler(this.UpdateMenuEnabledState);
            this.dataGrid.ContextMenuStrip = this.gridContextMenu;
            this.contentPanel = new PanelEx();
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Controls.Add(this.dataGrid);

            // Left panel: gauges, antennas, protocol, mode and inventory options.
            this.speedGauge = new GaugeControl();
            this.speedGauge.SetBounds(5, 5, 320, 130);
            GaugeCircularScale scale = new GaugeCircularScale();
            scale.Name = "screen";
            scale.Location = new PointF(0.2f, 0.55f);
            scale.MaxValue = 200;
            scale.Pointers.AddRange(new GaugePointer[] { new GaugePointer { Name = "pointer" } });
            this.speedGauge.CircularScales.AddRange(new GaugeCircularScale[] { scale });
            string[] speedNames = { "strtagCount", "strSpeed", "strTime", "strTotalTag" };
            string[] speedLabels = { "标签数", "读取次数", "速度", "时间" };
            for (int i = 0; i < 4; i++)
            {
                PointF at = new PointF(0.55f, 0.14f + 0.24f * i);
                this.speedGauge.GaugeItems.AddRange(new GaugeItem[] {
                    new GaugeText { Text = speedLabels[i], Location = at },
                    new NumericIndicator { Name = speedNames[i], Text = "0", Location = new PointF(0.85f, at.Y) }});
            }
            this.gauge = new GaugeControl();
            this.gauge.SetBounds(5, 140, 320, 56);
            string[] gaugeTexts = { "时间/信道", "时间/频段", "时间/RSSI", "时间/温度", "时间/功率" };
            for (int i = 0; i < 5; i++)
            {
                this.gauge.GaugeItems.AddRange(new GaugeItem[] {
                    new GaugeText { Text = gaugeTexts[i], Location = new PointF(0.17f + 0.33f * (i % 3), i < 3 ? 0.28f : 0.74f), Size = new SizeF(0.32f, 0.45f) }});
            }

            this.bankPanel = new Panel();
            this.bankPanel.SetBounds(0, 200, 330, 420);
            this.antennaControl = Put(this.bankPanel, new GroupBox(), "天线", 5, 0, 320);
            this.antennaControl.Height = 215;
            this.antennaControl.Tag = "1";
            this.checkAllBox = Put(this.antennaControl, new CheckBoxX(), "全选", 10, 16, 80);
            this.checkAllBox.CheckedChanged += new EventHandler(this.CheckAllAntennas);
            this.uncheckAllBox = Put(this.antennaControl, new CheckBoxX(), "勾选全部", 100, 16, 100);
            this.uncheckAllBox.CheckedChanged += new EventHandler(this.UncheckAllAntennas);
            this.pageSlider = new PageSlider();
            this.pageSlider.FlowDirection = FlowDirection.TopDown;
            this.pageSlider.SetBounds(5, 40, 310, 170);
            this.pageSlider.DoubleClick += new EventHandler(this.EnableAntennasByCapability);
            this.antennaControl.Controls.Add(this.pageSlider);
            this.firstPage = new PageSliderPage();
            this.firstPage.Size = new Size(300, 80);
            this.secondPage = new PageSliderPage();
            this.secondPage.Size = new Size(300, 80);
            this.pageSlider.Controls.AddRange(new Control[] { this.firstPage, this.secondPage });
            // Antennas 1..32; each box's Tag is its zero-based bit in the mask.
            CheckBoxX[] antennas = {
                this.antenna1CheckBox = new CheckBoxX(), this.antenna2CheckBox = new CheckBoxX(), this.antenna3CheckBox = new CheckBoxX(),
                this.antenna4CheckBox = new CheckBoxX(), this.antenna5CheckBox = new CheckBoxX(), this.antenna6CheckBox = new CheckBoxX(),
                this.antenna7CheckBox = new CheckBoxX(), this.antenna8CheckBox = new CheckBoxX(), this.antenna9CheckBox = new CheckBoxX(),
                this.antenna10CheckBox = new CheckBoxX(), this.antenna11CheckBox = new CheckBoxX(), this.antenna12CheckBox = new CheckBoxX(),
                this.antenna13CheckBox = new CheckBoxX(), this.antenna14CheckBox = new CheckBoxX(), this.antenna15CheckBox = new CheckBoxX(),
                this.antenna16CheckBox = new CheckBoxX(), this.optionCheck25 = new CheckBoxX(), this.optionCheck26 = new CheckBoxX(),
                this.optionCheck27 = new CheckBoxX(), this.optionCheck28 = new CheckBoxX(), this.optionCheck29 = new CheckBoxX(),
                this.optionCheck30 = new CheckBoxX(), this.optionCheck31 = new CheckBoxX(), this.optionCheck32 = new CheckBoxX(),
                this.optionCheck33 = new CheckBoxX(), this.optionCheck34 = new CheckBoxX(), this.optionCheck35 = new CheckBoxX(),
                this.optionCheck36 = new CheckBoxX(), this.optionCheck37 = new CheckBoxX(), this.optionCheck38 = new CheckBoxX(),
                this.optionCheck39 = new CheckBoxX(), this.optionCheck40 = new CheckBoxX()};
            for (int i = 0; i < 32; i++)
            {
                Put(i < 16 ? this.firstPage : this.secondPage, antennas[i], "天线" + (i + 1), (i % 4) * 74, (i % 16) / 4 * 20, 72);
                antennas[i].Tag = i.ToString();
                antennas[i].Checked = i == 0;
                antennas[i].CheckedChanged += new EventHandler(this.UpdateAntennaMask);
            }

            this.inventoryModeControl = Put(this.bankPanel, new GroupBox(), "协议", 5, 220, 320);
            this.inventoryModeControl.Height = 66;
            this.inventoryModeControl.Tag = "0";
            RadioButton[] protocols = {
                this.protocolRadioOne = new RadioButton(), this.protocolRadioTwo = new RadioButton(), this.protocolRadioThree = new RadioButton(),
                this.optionRadioOne = new RadioButton(), this.optionRadioTwo = new RadioButton(), this.optionRadioThree = new RadioButton()};
            string[] protocolNames = { "EPC", "6B", "GB", "GJB", "TL", "6D" };
            for (int i = 0; i < 6; i++)
            {
                Put(this.inventoryModeControl, protocols[i], protocolNames[i], 10 + (i % 3) * 100, 18 + i / 3 * 22, 90);
                protocols[i].Tag = i.ToString();
                protocols[i].Checked = i == 0;
                protocols[i].CheckedChanged += new EventHandler(this.SaveSelectedModeTag);
            }
            this.inventoryModeHolder = Put(this.bankPanel, new GroupBox(), "模式", 5, 290, 320);
            this.inventoryModeHolder.Height = 44;
            this.inventoryModeHolder.Tag = "1";
            this.modeRadioSingle = Put(this.inventoryModeHolder, new RadioButton(), "单次", 10, 16, 90);
            this.modeRadioSingle.Tag = "0";
            this.modeRadioSingle.CheckedChanged += new EventHandler(this.rbGen2_CheckedChanged);
            this.repeatCheck = Put(this.inventoryModeHolder, new RadioButton(), "连续", 110, 16, 90);
            this.repeatCheck.Tag = "1";
            this.repeatCheck.Checked = true;
            this.repeatCheck.CheckedChanged += new EventHandler(this.rbGen2_CheckedChanged);

            // The number box holds the inventory timeout and the idle time before an automatic stop (ms).
            this.gbCycleInventory = Put(this.bankPanel, new CheckBoxX(), "超时停止", 10, 340, 80);
            this.stopOnTimeoutCheck = Put(this.bankPanel, new CheckBoxX(), "空闲停止", 95, 340, 80);
            this.stopOnTimeoutCheck.CheckedChanged += new EventHandler(this.SyncSourceChecked);
            this.numericTextBox = Put(this.bankPanel, new TextBoxX(), "5000", 180, 340, 70);
            Put(this.bankPanel, new Label(), "ms", 255, 343, 30);
            this.clearCheck = Put(this.bankPanel, new CheckBoxX(), "定时清空", 10, 366, 80);
            this.clearCheck.CheckedChanged += new EventHandler(this.SyncSourceChecked);
            this.intervalTextBox = Put(this.bankPanel, new TextBoxX(), "1000", 180, 366, 70);
            Put(this.bankPanel, new Label(), "ms", 255, 369, 30);
            this.soundCheck = Put(this.bankPanel, new CheckBoxX(), "蜂鸣", 95, 366, 80);
            this.soundCheck.CheckedChanged += new EventHandler(this.SyncSourceChecked);
            this.labelMcuTemperature = Put(this.bankPanel, new Label(), "--℃", 10, 392, 150);

            this.leftPanel = new PanelEx();
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Width = 335;
            this.leftPanel.AutoScroll = true;
            this.leftPanel.Controls.AddRange(new Control[] { this.speedGauge, this.gauge, this.bankPanel });

            // Log page.
            this.logControl = new TextBox();
            this.logControl.Multiline = true;
            this.logControl.ScrollBars = ScrollBars.Vertical;
            this.logControl.Dock = DockStyle.Fill;
            this.contentPanel2 = new Panel();
            this.contentPanel2.Dock = DockStyle.Top;
            this.contentPanel2.Height = 28;
            this.rawDataLogCheck = Put(this.contentPanel2, new CheckBox(), "原始数据", 5, 3, 90);
            this.gpiLogCheckBox = Put(this.contentPanel2, new CheckBox(), "GPI日志", 100, 3, 90);
            this.antChangeLogCheckBox = Put(this.contentPanel2, new CheckBox(), "天线切换日志", 195, 3, 110);
            this.optionCheck22 = Put(this.contentPanel2, new CheckBox(), "解包错误", 310, 3, 90);
            this.optionCheck22.CheckedChanged += new EventHandler(this.OnUnpackErrorCheckedChanged);
            this.logCheck = Put(this.contentPanel2, new CheckBox(), "日志写文件", 405, 3, 110);

            // Pages (inventory, log) and the check items beside the tabs.
            this.tabPanelOne = new SuperTabControlPanel();
            this.tabPanelOne.Controls.AddRange(new Control[] { this.contentPanel, this.leftPanel });
            this.tabPanelTwo = new SuperTabControlPanel();
            this.tabPanelTwo.Controls.AddRange(new Control[] { this.logControl, this.contentPanel2 });
            this.tabItemOne = Item(new SuperTabItem(), "盘点", null);
            this.tabItemOne.AttachedControl = this.tabPanelOne;
            this.tabPanelOne.TabItem = this.tabItemOne;
            this.tabItemTwo = Item(new SuperTabItem(), "日志", null);
            this.tabItemTwo.AttachedControl = this.tabPanelTwo;
            this.tabPanelTwo.TabItem = this.tabItemTwo;
            this.optionCheckItemOne = Item(new CheckBoxItem(), "会话日志", null);
            this.optionCheckItemTwo = Item(new CheckBoxItem(), "记录缓存", this.SyncRunAutoChecked);
            this.optionCheckItemThree = Item(new CheckBoxItem(), "显示失败读", null);
            this.autoConnectItem = Item(new CheckBoxItem(), "USB自动连接", null);
            this.autoConnectItem.CheckedChanged += new CheckBoxChangeEventHandler(this.OnAutoConnectChanged);
            this.mainTabControl = new SuperTabControl();
            ((ISupportInitialize)this.mainTabControl).BeginInit();
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Controls.AddRange(new Control[] { this.tabPanelOne, this.tabPanelTwo });
            this.mainTabControl.Tabs.AddRange(new BaseItem[] {
                this.tabItemOne, this.tabItemTwo, this.optionCheckItemOne, this.optionCheckItemTwo, this.optionCheckItemThree, this.autoConnectItem});
            this.mainTabControl.SelectedTabIndex = 0;
            ((ISupportInitialize)this.mainTabControl).EndInit();

            this.statusStrip = new StatusStrip();
            this.statusLabelOne = new ToolStripStatusLabel();
            this.statusLabelOne.Spring = true;
            this.statusLabelTwo = new ToolStripStatusLabel();
            this.statusLabelThree = new ToolStripStatusLabel("未连接");
            this.statusLabelThree.ForeColor = Color.Red;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabelOne, this.statusLabelTwo, this.statusLabelThree });

            this.ClientSize = new Size(1260, 850);
            this.Controls.AddRange(new Control[] {
                this.mainTabControl, this.statusStrip, always, this.actionButton3, this.actionButton2, this.actionButton1, this.metroShell});
            this.KeyPreview = true;
            this.Name = "MainFormV4";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MainFormV4";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.Load += new EventHandler(this.OnFormLoad);
            this.Shown += new EventHandler(this.InitializeReaderView);
            this.KeyDown += new KeyEventHandler(this.OnHotKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

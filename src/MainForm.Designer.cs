#pragma warning disable 1591

namespace DrataVel.Reader.Demo
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale1 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugeCustomLabel gaugeCustomLabel1 = new DevComponents.Instrumentation.GaugeCustomLabel();
            DevComponents.Instrumentation.GaugePointer gaugePointer1 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeRange gaugeRange1 = new DevComponents.Instrumentation.GaugeRange();
            DevComponents.Instrumentation.GaugeSection gaugeSection1 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor1 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor2 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator1 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.NumericIndicator numericIndicator2 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.NumericIndicator numericIndicator3 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.NumericIndicator numericIndicator4 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeText gaugeText1 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeText gaugeText2 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeText gaugeText3 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeText gaugeText4 = new DevComponents.Instrumentation.GaugeText();
            this.metroShell = new DevComponents.DotNetBar.Metro.MetroShell();
            this.inventoryTabPanel = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.bottomPanel = new DevComponents.DotNetBar.PanelEx();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.runInventoryToolButton = new System.Windows.Forms.ToolStripButton();
            this.clearButton = new System.Windows.Forms.ToolStripButton();
            this.clearToolButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.filterClearToolButton = new System.Windows.Forms.ToolStripButton();
            this.reconnectToolButton = new System.Windows.Forms.ToolStripButton();
            this.disconnectAllToolButton = new System.Windows.Forms.ToolStripButton();
            this.accessButton = new System.Windows.Forms.ToolStripButton();
            this.killButton = new System.Windows.Forms.ToolStripButton();
            this.blockWriteButton = new System.Windows.Forms.ToolStripButton();
            this.fullScreenToolButton = new System.Windows.Forms.ToolStripButton();
            this.filterSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eraseButton = new System.Windows.Forms.ToolStripButton();
            this.exitSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolButton = new System.Windows.Forms.ToolStripButton();
            this.filterDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterEpcMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterTidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterRssiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAntennaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterWriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterLockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterKillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterPassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterBankMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterTargetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterFlagMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterCrcMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterPcMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterEpcLenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterBitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterByteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterWordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterNoteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayQuitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodingMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.optionsFirstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsSecondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsThirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsFourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolsTabPanel = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.inventoryToolStrip = new System.Windows.Forms.ToolStrip();
            this.readWriteToolButton = new System.Windows.Forms.ToolStripButton();
            this.pauseToolButton = new System.Windows.Forms.ToolStripButton();
            this.eraseToolButton = new System.Windows.Forms.ToolStripButton();
            this.aboutSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolButton = new System.Windows.Forms.ToolStripButton();
            this.settingsToolButton = new System.Windows.Forms.ToolStripButton();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.readTagToolButton = new System.Windows.Forms.ToolStripButton();
            this.writeTagToolButton = new System.Windows.Forms.ToolStripButton();
            this.lockToolButton = new System.Windows.Forms.ToolStripButton();
            this.printToolButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolButton = new System.Windows.Forms.ToolStripButton();
            this.settingsTabPanel = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.readToolStrip = new System.Windows.Forms.ToolStrip();
            this.startToolButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolButton = new System.Windows.Forms.ToolStripButton();
            this.updateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logToolButton = new System.Windows.Forms.ToolStripButton();
            this.readerTabPanel = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.filterAddButton = new System.Windows.Forms.ToolStripButton();
            this.filterRemoveButton = new System.Windows.Forms.ToolStripButton();
            this.appButton = new DevComponents.DotNetBar.Metro.MetroAppButton();
            this.connectItem = new DevComponents.DotNetBar.ButtonItem();
            this.exitItem = new DevComponents.DotNetBar.ButtonItem();
            this.connectNetworkItem = new DevComponents.DotNetBar.ButtonItem();
            this.helpItem = new DevComponents.DotNetBar.ButtonItem();
            this.exitButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.tcpItem = new DevComponents.DotNetBar.ButtonItem();
            this.readItem = new DevComponents.DotNetBar.ButtonItem();
            this.writeItem = new DevComponents.DotNetBar.ButtonItem();
            this.numericCancelItem = new DevComponents.DotNetBar.ButtonItem();
            this.numericOkItem = new DevComponents.DotNetBar.ButtonItem();
            this.usbItem = new DevComponents.DotNetBar.ButtonItem();
            this.aboutButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.clearItem = new DevComponents.DotNetBar.ButtonItem();
            this.mainTabItem = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.settingsTabItem = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.toolsTabItem = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.readerTabItem = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.enableAllAntennasBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna8CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna4CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna6CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna1CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna2CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna5CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna7CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna3CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.mainPanel = new DevComponents.DotNetBar.PanelEx();
            this.superTabs = new DevComponents.DotNetBar.SuperTabControl();
            this.inventoryPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.rightPanel = new DevComponents.DotNetBar.PanelEx();
            this.tagGrid = new DataGridViewPlus();
            this.epcColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.rssiColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.antennaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phaseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.killColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lockColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bankColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.offsetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timestampColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sessionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patternColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crcColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pcColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayHideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.leftPanel = new DevComponents.DotNetBar.PanelEx();
            this.gaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.panel = new DevComponents.DotNetBar.PanelEx();
            this.chipQiTestCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.timeoutCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.statusLabel = new System.Windows.Forms.Label();
            this.commandTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.timeoutTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.antennaPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.antenna9CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna10CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna11CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna12CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna13CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna14CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna15CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antenna16CheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.antennaSelectAllBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.beepCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.clearCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.filterEnableCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.modeGroup = new System.Windows.Forms.GroupBox();
            this.antennaOneRadio = new System.Windows.Forms.RadioButton();
            this.antennaTwoRadio = new System.Windows.Forms.RadioButton();
            this.protocolGroup = new System.Windows.Forms.GroupBox();
            this.bluetoothRadio = new System.Windows.Forms.RadioButton();
            this.serialPortRadio = new System.Windows.Forms.RadioButton();
            this.ethernetRadio = new System.Windows.Forms.RadioButton();
            this.usbRadio = new System.Windows.Forms.RadioButton();
            this.tcpRadio = new System.Windows.Forms.RadioButton();
            this.serialRadio = new System.Windows.Forms.RadioButton();
            this.inventoryTab = new DevComponents.DotNetBar.SuperTabItem();
            this.logPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.logTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tagPanel = new System.Windows.Forms.Panel();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.soundCheck = new System.Windows.Forms.CheckBox();
            this.apiLogCheckBox = new System.Windows.Forms.CheckBox();
            this.dualAntennaCheck = new System.Windows.Forms.CheckBox();
            this.crcCheck = new System.Windows.Forms.CheckBox();
            this.gpiEventsCheckBox = new System.Windows.Forms.CheckBox();
            this.logTab = new DevComponents.DotNetBar.SuperTabItem();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.quietCheckItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.hexModeCheckItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.verboseCheckItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.autoConnectCheckItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.deviceNotifyCheckItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusReadLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusConnLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.metroShell.SuspendLayout();
            this.inventoryTabPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.toolsTabPanel.SuspendLayout();
            this.inventoryToolStrip.SuspendLayout();
            this.settingsTabPanel.SuspendLayout();
            this.readToolStrip.SuspendLayout();
            this.readerTabPanel.SuspendLayout();
            this.filterToolStrip.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabs)).BeginInit();
            this.superTabs.SuspendLayout();
            this.inventoryPanel.SuspendLayout();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tagGrid)).BeginInit();
            this.trayContextMenu.SuspendLayout();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl)).BeginInit();
            this.panel.SuspendLayout();
            this.antennaPanel.SuspendLayout();
            this.modeGroup.SuspendLayout();
            this.protocolGroup.SuspendLayout();
            this.logPanel.SuspendLayout();
            this.tagPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroShell
            // 
            this.metroShell.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroShell.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell.CaptionVisible = true;
            this.metroShell.Controls.Add(this.inventoryTabPanel);
            this.metroShell.Controls.Add(this.toolsTabPanel);
            this.metroShell.Controls.Add(this.settingsTabPanel);
            this.metroShell.Controls.Add(this.readerTabPanel);
            resources.ApplyResources(this.metroShell, ResourceStrings.Lookup.Get(4790));
            this.metroShell.ForeColor = System.Drawing.Color.Black;
            this.metroShell.HelpButtonText = ResourceStrings.Lookup.Get(4822);
            this.metroShell.HelpButtonVisible = false;
            this.metroShell.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.appButton,
            this.mainTabItem,
            this.settingsTabItem,
            this.toolsTabItem,
            this.readerTabItem});
            this.metroShell.KeyTipsFont = new System.Drawing.Font(ResourceStrings.Lookup.Get(4840), 7F);
            this.metroShell.Name = ResourceStrings.Lookup.Get(4790);
            this.metroShell.SettingsButtonText = ResourceStrings.Lookup.Get(4856);
            this.metroShell.ShowIcon = false;
            this.metroShell.SystemText.MaximizeRibbonText = resources.GetString(ResourceStrings.Lookup.Get(4874));
            this.metroShell.SystemText.MinimizeRibbonText = resources.GetString(ResourceStrings.Lookup.Get(4966));
            this.metroShell.SystemText.QatAddItemText = resources.GetString(ResourceStrings.Lookup.Get(5058));
            this.metroShell.SystemText.QatCustomizeMenuLabel = resources.GetString(ResourceStrings.Lookup.Get(5142));
            this.metroShell.SystemText.QatCustomizeText = resources.GetString(ResourceStrings.Lookup.Get(5240));
            this.metroShell.SystemText.QatDialogAddButton = resources.GetString(ResourceStrings.Lookup.Get(5328));
            this.metroShell.SystemText.QatDialogCancelButton = resources.GetString(ResourceStrings.Lookup.Get(5420));
            this.metroShell.SystemText.QatDialogCaption = resources.GetString(ResourceStrings.Lookup.Get(5518));
            this.metroShell.SystemText.QatDialogCategoriesLabel = resources.GetString(ResourceStrings.Lookup.Get(5606));
            this.metroShell.SystemText.QatDialogOkButton = resources.GetString(ResourceStrings.Lookup.Get(5710));
            this.metroShell.SystemText.QatDialogPlacementCheckbox = resources.GetString(ResourceStrings.Lookup.Get(5800));
            this.metroShell.SystemText.QatDialogRemoveButton = resources.GetString(ResourceStrings.Lookup.Get(5908));
            this.metroShell.SystemText.QatPlaceAboveRibbonText = resources.GetString(ResourceStrings.Lookup.Get(6006));
            this.metroShell.SystemText.QatPlaceBelowRibbonText = resources.GetString(ResourceStrings.Lookup.Get(6108));
            this.metroShell.SystemText.QatRemoveItemText = resources.GetString(ResourceStrings.Lookup.Get(6210));
            this.metroShell.SettingsButtonClick += new System.EventHandler(this.OnToggleLanguageClick);
            // 
            // inventoryTabPanel
            // 
            this.inventoryTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.inventoryTabPanel.Controls.Add(this.bottomPanel);
            resources.ApplyResources(this.inventoryTabPanel, ResourceStrings.Lookup.Get(6300));
            this.inventoryTabPanel.Name = ResourceStrings.Lookup.Get(6300);
            this.inventoryTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inventoryTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inventoryTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bottomPanel
            // 
            this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bottomPanel.Controls.Add(this.mainToolStrip);
            this.bottomPanel.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.bottomPanel, ResourceStrings.Lookup.Get(6332));
            this.bottomPanel.Name = ResourceStrings.Lookup.Get(6332);
            this.bottomPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bottomPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bottomPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bottomPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bottomPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bottomPanel.Style.GradientAngle = 90;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this.mainToolStrip, ResourceStrings.Lookup.Get(6356));
            this.mainToolStrip.ForeColor = System.Drawing.Color.Black;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runInventoryToolButton,
            this.clearButton,
            this.clearToolButton,
            this.exportButton,
            this.toolSeparator1,
            this.filterClearToolButton,
            this.reconnectToolButton,
            this.disconnectAllToolButton,
            this.accessButton,
            this.killButton,
            this.blockWriteButton,
            this.fullScreenToolButton,
            this.filterSeparator,
            this.eraseButton,
            this.exitSeparator,
            this.exportToolButton,
            this.refreshToolButton,
            this.filterDropDownButton,
            this.encodingMenu,
            this.toolSeparator2,
            this.printToolButton});
            this.mainToolStrip.Name = ResourceStrings.Lookup.Get(6356);
            // 
            // runInventoryToolButton
            // 
            this.runInventoryToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.runInventoryToolButton, ResourceStrings.Lookup.Get(6372));
            this.runInventoryToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.runInventoryToolButton.Name = ResourceStrings.Lookup.Get(6372);
            this.runInventoryToolButton.Click += new System.EventHandler(this.RunInventory);
            // 
            // clearButton
            // 
            this.clearButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.clearButton, ResourceStrings.Lookup.Get(6396));
            this.clearButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.clearButton.Name = ResourceStrings.Lookup.Get(6396);
            this.clearButton.Click += new System.EventHandler(this.RunInventoryWithTid);
            // 
            // clearToolButton
            // 
            this.clearToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.clearToolButton, ResourceStrings.Lookup.Get(6420));
            this.clearToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.clearToolButton.Name = ResourceStrings.Lookup.Get(6420);
            this.clearToolButton.Click += new System.EventHandler(this.StartInventory);
            // 
            // exportButton
            // 
            this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.exportButton, ResourceStrings.Lookup.Get(6438));
            this.exportButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.exportButton.Name = ResourceStrings.Lookup.Get(6438);
            this.exportButton.Click += new System.EventHandler(this.ShowInventoryFilter);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolSeparator1.Name = ResourceStrings.Lookup.Get(6468);
            resources.ApplyResources(this.toolSeparator1, ResourceStrings.Lookup.Get(6468));
            // 
            // filterClearToolButton
            // 
            this.filterClearToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.filterClearToolButton, ResourceStrings.Lookup.Get(6480));
            this.filterClearToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.filterClearToolButton.Name = ResourceStrings.Lookup.Get(6480);
            this.filterClearToolButton.Click += new System.EventHandler(this.ReadReservedMemory);
            // 
            // reconnectToolButton
            // 
            this.reconnectToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.reconnectToolButton, ResourceStrings.Lookup.Get(6514));
            this.reconnectToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.reconnectToolButton.Name = ResourceStrings.Lookup.Get(6514);
            this.reconnectToolButton.Click += new System.EventHandler(this.ReadCtesiusLtu27);
            // 
            // disconnectAllToolButton
            // 
            this.disconnectAllToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.disconnectAllToolButton, ResourceStrings.Lookup.Get(6548));
            this.disconnectAllToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.disconnectAllToolButton.Name = ResourceStrings.Lookup.Get(6548);
            this.disconnectAllToolButton.Click += new System.EventHandler(this.ReadCtesiusLtu31);
            // 
            // accessButton
            // 
            this.accessButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.accessButton, ResourceStrings.Lookup.Get(6582));
            this.accessButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.accessButton.Name = ResourceStrings.Lookup.Get(6582);
            this.accessButton.Click += new System.EventHandler(this.ReadMagnusS3);
            // 
            // killButton
            // 
            this.killButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.killButton, ResourceStrings.Lookup.Get(6622));
            this.killButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.killButton.Name = ResourceStrings.Lookup.Get(6622);
            this.killButton.Click += new System.EventHandler(this.ReadUserAndReserved);
            // 
            // blockWriteButton
            // 
            this.blockWriteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.blockWriteButton, ResourceStrings.Lookup.Get(6656));
            this.blockWriteButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.blockWriteButton.Name = ResourceStrings.Lookup.Get(6656);
            this.blockWriteButton.Click += new System.EventHandler(this.ReadQuanray);
            // 
            // fullScreenToolButton
            // 
            this.fullScreenToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.fullScreenToolButton, ResourceStrings.Lookup.Get(6694));
            this.fullScreenToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.fullScreenToolButton.Name = ResourceStrings.Lookup.Get(6694);
            this.fullScreenToolButton.Click += new System.EventHandler(this.ReadUserData);
            // 
            // filterSeparator
            // 
            this.filterSeparator.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.filterSeparator.Name = ResourceStrings.Lookup.Get(6728);
            resources.ApplyResources(this.filterSeparator, ResourceStrings.Lookup.Get(6728));
            // 
            // eraseButton
            // 
            this.eraseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.eraseButton, ResourceStrings.Lookup.Get(6740));
            this.eraseButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.eraseButton.Name = ResourceStrings.Lookup.Get(6740);
            this.eraseButton.Click += new System.EventHandler(this.StartHybridRead);
            // 
            // exitSeparator
            // 
            this.exitSeparator.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.exitSeparator.Name = ResourceStrings.Lookup.Get(6770);
            resources.ApplyResources(this.exitSeparator, ResourceStrings.Lookup.Get(6770));
            // 
            // exportToolButton
            // 
            this.exportToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.exportToolButton, ResourceStrings.Lookup.Get(6782));
            this.exportToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.exportToolButton.Name = ResourceStrings.Lookup.Get(6782);
            this.exportToolButton.Click += new System.EventHandler(this.StopReading);
            // 
            // refreshToolButton
            // 
            this.refreshToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.refreshToolButton, ResourceStrings.Lookup.Get(6800));
            this.refreshToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.refreshToolButton.Name = ResourceStrings.Lookup.Get(6800);
            this.refreshToolButton.Click += new System.EventHandler(this.ClearTags);
            // 
            // filterDropDownButton
            // 
            this.filterDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenuItem,
            this.filterAllMenuItem,
            this.filterEpcMenuItem,
            this.filterTidMenuItem,
            this.filterUserMenuItem,
            this.loadMenuItem,
            this.filterRssiMenuItem,
            this.filterTimeMenuItem,
            this.filterAntennaMenuItem,
            this.filterReadMenuItem,
            this.filterWriteMenuItem,
            this.filterLockMenuItem,
            this.filterKillMenuItem,
            this.filterPassMenuItem,
            this.filterDataMenuItem,
            this.filterBankMenuItem,
            this.filterMaskMenuItem,
            this.filterActionMenuItem,
            this.filterTargetMenuItem,
            this.filterSessionMenuItem,
            this.filterFlagMenuItem,
            this.filterCrcMenuItem,
            this.filterPcMenuItem,
            this.filterEpcLenMenuItem,
            this.languageMenuItem,
            this.helpMenuItem,
            this.filterBitMenuItem,
            this.filterByteMenuItem,
            this.filterWordMenuItem,
            this.filterNoteMenuItem,
            this.trayQuitMenuItem,
            this.windowMenuItem});
            resources.ApplyResources(this.filterDropDownButton, ResourceStrings.Lookup.Get(6828));
            this.filterDropDownButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.filterDropDownButton.Name = ResourceStrings.Lookup.Get(6828);
            this.filterDropDownButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToggleColumnVisibility);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.CheckOnClick = true;
            this.viewMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.viewMenuItem, ResourceStrings.Lookup.Get(6862));
            this.viewMenuItem.Name = ResourceStrings.Lookup.Get(6862);
            this.viewMenuItem.Tag = ResourceStrings.Lookup.Get(6904);
            // 
            // filterAllMenuItem
            // 
            this.filterAllMenuItem.Checked = true;
            this.filterAllMenuItem.CheckOnClick = true;
            this.filterAllMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterAllMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterAllMenuItem, ResourceStrings.Lookup.Get(6924));
            this.filterAllMenuItem.Name = ResourceStrings.Lookup.Get(6924);
            this.filterAllMenuItem.Tag = ResourceStrings.Lookup.Get(6956);
            // 
            // filterEpcMenuItem
            // 
            this.filterEpcMenuItem.Checked = true;
            this.filterEpcMenuItem.CheckOnClick = true;
            this.filterEpcMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterEpcMenuItem, ResourceStrings.Lookup.Get(6966));
            this.filterEpcMenuItem.Name = ResourceStrings.Lookup.Get(6966);
            this.filterEpcMenuItem.Tag = ResourceStrings.Lookup.Get(6998);
            // 
            // filterTidMenuItem
            // 
            this.filterTidMenuItem.Checked = true;
            this.filterTidMenuItem.CheckOnClick = true;
            this.filterTidMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterTidMenuItem, ResourceStrings.Lookup.Get(7008));
            this.filterTidMenuItem.Name = ResourceStrings.Lookup.Get(7008);
            this.filterTidMenuItem.Tag = ResourceStrings.Lookup.Get(7050);
            // 
            // filterUserMenuItem
            // 
            this.filterUserMenuItem.Checked = true;
            this.filterUserMenuItem.CheckOnClick = true;
            this.filterUserMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterUserMenuItem, ResourceStrings.Lookup.Get(7070));
            this.filterUserMenuItem.Name = ResourceStrings.Lookup.Get(7070);
            this.filterUserMenuItem.Tag = ResourceStrings.Lookup.Get(7118);
            // 
            // loadMenuItem
            // 
            this.loadMenuItem.Checked = true;
            this.loadMenuItem.CheckOnClick = true;
            this.loadMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.loadMenuItem, ResourceStrings.Lookup.Get(7144));
            this.loadMenuItem.Name = ResourceStrings.Lookup.Get(7144);
            this.loadMenuItem.Tag = ResourceStrings.Lookup.Get(7186);
            // 
            // filterRssiMenuItem
            // 
            this.filterRssiMenuItem.Checked = true;
            this.filterRssiMenuItem.CheckOnClick = true;
            this.filterRssiMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterRssiMenuItem, ResourceStrings.Lookup.Get(7206));
            this.filterRssiMenuItem.Name = ResourceStrings.Lookup.Get(7206);
            this.filterRssiMenuItem.Tag = ResourceStrings.Lookup.Get(7252);
            // 
            // filterTimeMenuItem
            // 
            this.filterTimeMenuItem.Checked = true;
            this.filterTimeMenuItem.CheckOnClick = true;
            this.filterTimeMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterTimeMenuItem, ResourceStrings.Lookup.Get(7268));
            this.filterTimeMenuItem.Name = ResourceStrings.Lookup.Get(7268);
            this.filterTimeMenuItem.Tag = ResourceStrings.Lookup.Get(1438);
            // 
            // filterAntennaMenuItem
            // 
            this.filterAntennaMenuItem.Checked = true;
            this.filterAntennaMenuItem.CheckOnClick = true;
            this.filterAntennaMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterAntennaMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterAntennaMenuItem, ResourceStrings.Lookup.Get(7302));
            this.filterAntennaMenuItem.Name = ResourceStrings.Lookup.Get(7302);
            this.filterAntennaMenuItem.Tag = ResourceStrings.Lookup.Get(1450);
            // 
            // filterReadMenuItem
            // 
            this.filterReadMenuItem.Checked = true;
            this.filterReadMenuItem.CheckOnClick = true;
            this.filterReadMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.filterReadMenuItem, ResourceStrings.Lookup.Get(7336));
            this.filterReadMenuItem.Name = ResourceStrings.Lookup.Get(7336);
            this.filterReadMenuItem.Tag = ResourceStrings.Lookup.Get(1462);
            // 
            // filterWriteMenuItem
            // 
            this.filterWriteMenuItem.Checked = true;
            this.filterWriteMenuItem.CheckOnClick = true;
            this.filterWriteMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterWriteMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterWriteMenuItem, ResourceStrings.Lookup.Get(7370));
            this.filterWriteMenuItem.Name = ResourceStrings.Lookup.Get(7370);
            this.filterWriteMenuItem.Tag = ResourceStrings.Lookup.Get(1474);
            // 
            // filterLockMenuItem
            // 
            this.filterLockMenuItem.Checked = true;
            this.filterLockMenuItem.CheckOnClick = true;
            this.filterLockMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterLockMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterLockMenuItem, ResourceStrings.Lookup.Get(7404));
            this.filterLockMenuItem.Name = ResourceStrings.Lookup.Get(7404);
            this.filterLockMenuItem.Tag = ResourceStrings.Lookup.Get(1486);
            // 
            // filterKillMenuItem
            // 
            this.filterKillMenuItem.Checked = true;
            this.filterKillMenuItem.CheckOnClick = true;
            this.filterKillMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterKillMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterKillMenuItem, ResourceStrings.Lookup.Get(7438));
            this.filterKillMenuItem.Name = ResourceStrings.Lookup.Get(7438);
            this.filterKillMenuItem.Tag = ResourceStrings.Lookup.Get(1498);
            // 
            // filterPassMenuItem
            // 
            this.filterPassMenuItem.Checked = true;
            this.filterPassMenuItem.CheckOnClick = true;
            this.filterPassMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterPassMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterPassMenuItem, ResourceStrings.Lookup.Get(7472));
            this.filterPassMenuItem.Name = ResourceStrings.Lookup.Get(7472);
            this.filterPassMenuItem.Tag = ResourceStrings.Lookup.Get(1510);
            // 
            // filterDataMenuItem
            // 
            this.filterDataMenuItem.Checked = true;
            this.filterDataMenuItem.CheckOnClick = true;
            this.filterDataMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterDataMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterDataMenuItem, ResourceStrings.Lookup.Get(7506));
            this.filterDataMenuItem.Name = ResourceStrings.Lookup.Get(7506);
            this.filterDataMenuItem.Tag = ResourceStrings.Lookup.Get(1522);
            // 
            // filterBankMenuItem
            // 
            this.filterBankMenuItem.CheckOnClick = true;
            this.filterBankMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterBankMenuItem, ResourceStrings.Lookup.Get(7540));
            this.filterBankMenuItem.Name = ResourceStrings.Lookup.Get(7540);
            this.filterBankMenuItem.Tag = ResourceStrings.Lookup.Get(1534);
            // 
            // filterMaskMenuItem
            // 
            this.filterMaskMenuItem.CheckOnClick = true;
            this.filterMaskMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterMaskMenuItem, ResourceStrings.Lookup.Get(7574));
            this.filterMaskMenuItem.Name = ResourceStrings.Lookup.Get(7574);
            this.filterMaskMenuItem.Tag = ResourceStrings.Lookup.Get(1546);
            // 
            // filterActionMenuItem
            // 
            this.filterActionMenuItem.CheckOnClick = true;
            this.filterActionMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterActionMenuItem, ResourceStrings.Lookup.Get(7610));
            this.filterActionMenuItem.Name = ResourceStrings.Lookup.Get(7610);
            this.filterActionMenuItem.Tag = ResourceStrings.Lookup.Get(1560);
            // 
            // filterTargetMenuItem
            // 
            this.filterTargetMenuItem.CheckOnClick = true;
            this.filterTargetMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterTargetMenuItem, ResourceStrings.Lookup.Get(7646));
            this.filterTargetMenuItem.Name = ResourceStrings.Lookup.Get(7646);
            this.filterTargetMenuItem.Tag = ResourceStrings.Lookup.Get(1574);
            // 
            // filterSessionMenuItem
            // 
            this.filterSessionMenuItem.CheckOnClick = true;
            this.filterSessionMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterSessionMenuItem, ResourceStrings.Lookup.Get(7682));
            this.filterSessionMenuItem.Name = ResourceStrings.Lookup.Get(7682);
            this.filterSessionMenuItem.Tag = ResourceStrings.Lookup.Get(1588);
            // 
            // filterFlagMenuItem
            // 
            this.filterFlagMenuItem.CheckOnClick = true;
            this.filterFlagMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterFlagMenuItem, ResourceStrings.Lookup.Get(7718));
            this.filterFlagMenuItem.Name = ResourceStrings.Lookup.Get(7718);
            this.filterFlagMenuItem.Tag = ResourceStrings.Lookup.Get(1602);
            // 
            // filterCrcMenuItem
            // 
            this.filterCrcMenuItem.CheckOnClick = true;
            this.filterCrcMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterCrcMenuItem, ResourceStrings.Lookup.Get(7754));
            this.filterCrcMenuItem.Name = ResourceStrings.Lookup.Get(7754);
            this.filterCrcMenuItem.Tag = ResourceStrings.Lookup.Get(1616);
            // 
            // filterPcMenuItem
            // 
            this.filterPcMenuItem.CheckOnClick = true;
            this.filterPcMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterPcMenuItem, ResourceStrings.Lookup.Get(7790));
            this.filterPcMenuItem.Name = ResourceStrings.Lookup.Get(7790);
            this.filterPcMenuItem.Tag = ResourceStrings.Lookup.Get(1630);
            // 
            // filterEpcLenMenuItem
            // 
            this.filterEpcLenMenuItem.Checked = true;
            this.filterEpcLenMenuItem.CheckOnClick = true;
            this.filterEpcLenMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterEpcLenMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterEpcLenMenuItem, ResourceStrings.Lookup.Get(7826));
            this.filterEpcLenMenuItem.Name = ResourceStrings.Lookup.Get(7826);
            this.filterEpcLenMenuItem.Tag = ResourceStrings.Lookup.Get(7860);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.CheckOnClick = true;
            this.languageMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.languageMenuItem, ResourceStrings.Lookup.Get(7872));
            this.languageMenuItem.Name = ResourceStrings.Lookup.Get(7872);
            this.languageMenuItem.Tag = ResourceStrings.Lookup.Get(7912);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.CheckOnClick = true;
            this.helpMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.helpMenuItem, ResourceStrings.Lookup.Get(7930));
            this.helpMenuItem.Name = ResourceStrings.Lookup.Get(7930);
            this.helpMenuItem.Tag = ResourceStrings.Lookup.Get(7968);
            // 
            // filterBitMenuItem
            // 
            this.filterBitMenuItem.CheckOnClick = true;
            this.filterBitMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterBitMenuItem, ResourceStrings.Lookup.Get(7984));
            this.filterBitMenuItem.Name = ResourceStrings.Lookup.Get(7984);
            this.filterBitMenuItem.Tag = ResourceStrings.Lookup.Get(8028);
            // 
            // filterByteMenuItem
            // 
            this.filterByteMenuItem.CheckOnClick = true;
            this.filterByteMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterByteMenuItem, ResourceStrings.Lookup.Get(8050));
            this.filterByteMenuItem.Name = ResourceStrings.Lookup.Get(8050);
            this.filterByteMenuItem.Tag = ResourceStrings.Lookup.Get(8086);
            // 
            // filterWordMenuItem
            // 
            this.filterWordMenuItem.CheckOnClick = true;
            this.filterWordMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterWordMenuItem, ResourceStrings.Lookup.Get(8100));
            this.filterWordMenuItem.Name = ResourceStrings.Lookup.Get(8100);
            this.filterWordMenuItem.Tag = ResourceStrings.Lookup.Get(8142);
            // 
            // filterNoteMenuItem
            // 
            this.filterNoteMenuItem.CheckOnClick = true;
            this.filterNoteMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.filterNoteMenuItem, ResourceStrings.Lookup.Get(8162));
            this.filterNoteMenuItem.Name = ResourceStrings.Lookup.Get(8162);
            this.filterNoteMenuItem.Tag = ResourceStrings.Lookup.Get(8218);
            // 
            // trayQuitMenuItem
            // 
            this.trayQuitMenuItem.CheckOnClick = true;
            this.trayQuitMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.trayQuitMenuItem, ResourceStrings.Lookup.Get(8252));
            this.trayQuitMenuItem.Name = ResourceStrings.Lookup.Get(8252);
            this.trayQuitMenuItem.Tag = ResourceStrings.Lookup.Get(8312);
            // 
            // windowMenuItem
            // 
            this.windowMenuItem.CheckOnClick = true;
            this.windowMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.windowMenuItem, ResourceStrings.Lookup.Get(8350));
            this.windowMenuItem.Name = ResourceStrings.Lookup.Get(8350);
            this.windowMenuItem.Tag = ResourceStrings.Lookup.Get(8410);
            // 
            // encodingMenu
            // 
            this.encodingMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.encodingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsFirstMenuItem,
            this.optionsSecondMenuItem,
            this.optionsThirdMenuItem,
            this.optionsFourthMenuItem});
            resources.ApplyResources(this.encodingMenu, ResourceStrings.Lookup.Get(8448));
            this.encodingMenu.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.encodingMenu.Name = ResourceStrings.Lookup.Get(8448);
            this.encodingMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SelectEncoding);
            // 
            // optionsFirstMenuItem
            // 
            this.optionsFirstMenuItem.Checked = true;
            this.optionsFirstMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optionsFirstMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.optionsFirstMenuItem, ResourceStrings.Lookup.Get(8478));
            this.optionsFirstMenuItem.Name = ResourceStrings.Lookup.Get(8478);
            this.optionsFirstMenuItem.Tag = ResourceStrings.Lookup.Get(8512);
            // 
            // optionsSecondMenuItem
            // 
            this.optionsSecondMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.optionsSecondMenuItem, ResourceStrings.Lookup.Get(8518));
            this.optionsSecondMenuItem.Name = ResourceStrings.Lookup.Get(8518);
            this.optionsSecondMenuItem.Tag = ResourceStrings.Lookup.Get(468);
            // 
            // optionsThirdMenuItem
            // 
            this.optionsThirdMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.optionsThirdMenuItem, ResourceStrings.Lookup.Get(8556));
            this.optionsThirdMenuItem.Name = ResourceStrings.Lookup.Get(8556);
            this.optionsThirdMenuItem.Tag = ResourceStrings.Lookup.Get(8590);
            // 
            // optionsFourthMenuItem
            // 
            this.optionsFourthMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.optionsFourthMenuItem, ResourceStrings.Lookup.Get(8596));
            this.optionsFourthMenuItem.Name = ResourceStrings.Lookup.Get(8596);
            this.optionsFourthMenuItem.Tag = ResourceStrings.Lookup.Get(8632);
            // 
            // toolSeparator2
            // 
            this.toolSeparator2.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolSeparator2.Name = ResourceStrings.Lookup.Get(8638);
            resources.ApplyResources(this.toolSeparator2, ResourceStrings.Lookup.Get(8638));
            // 
            // printToolButton
            // 
            this.printToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolButton, ResourceStrings.Lookup.Get(8650));
            this.printToolButton.Margin = new System.Windows.Forms.Padding(16, 1, 0, 2);
            this.printToolButton.Name = ResourceStrings.Lookup.Get(8650);
            this.printToolButton.Click += new System.EventHandler(this.closeClicked);
            // 
            // toolsTabPanel
            // 
            this.toolsTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolsTabPanel.Controls.Add(this.inventoryToolStrip);
            resources.ApplyResources(this.toolsTabPanel, ResourceStrings.Lookup.Get(8680));
            this.toolsTabPanel.Name = ResourceStrings.Lookup.Get(8680);
            this.toolsTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolsTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolsTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // inventoryToolStrip
            // 
            this.inventoryToolStrip.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this.inventoryToolStrip, ResourceStrings.Lookup.Get(8712));
            this.inventoryToolStrip.ForeColor = System.Drawing.Color.Black;
            this.inventoryToolStrip.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.inventoryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readWriteToolButton,
            this.pauseToolButton,
            this.eraseToolButton,
            this.aboutSeparator,
            this.aboutToolButton,
            this.settingsToolButton,
            this.contextSeparator,
            this.readTagToolButton,
            this.writeTagToolButton,
            this.lockToolButton,
            this.printToolButton2,
            this.toolSeparator3,
            this.zoomInToolButton,
            this.zoomOutToolButton,
            this.toolSeparator4,
            this.helpToolButton});
            this.inventoryToolStrip.Name = ResourceStrings.Lookup.Get(8712);
            // 
            // readWriteToolButton
            // 
            this.readWriteToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.readWriteToolButton, ResourceStrings.Lookup.Get(8730));
            this.readWriteToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.readWriteToolButton.Name = ResourceStrings.Lookup.Get(8730);
            this.readWriteToolButton.Click += new System.EventHandler(this.ResetClick);
            // 
            // pauseToolButton
            // 
            this.pauseToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pauseToolButton, ResourceStrings.Lookup.Get(8750));
            this.pauseToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.pauseToolButton.Name = ResourceStrings.Lookup.Get(8750);
            this.pauseToolButton.Click += new System.EventHandler(this.RestoreDefaultClick);
            // 
            // eraseToolButton
            // 
            this.eraseToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.eraseToolButton, ResourceStrings.Lookup.Get(8788));
            this.eraseToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.eraseToolButton.Name = ResourceStrings.Lookup.Get(8788);
            this.eraseToolButton.Click += new System.EventHandler(this.RefreshClick);
            // 
            // aboutSeparator
            // 
            this.aboutSeparator.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.aboutSeparator.Name = ResourceStrings.Lookup.Get(8810);
            resources.ApplyResources(this.aboutSeparator, ResourceStrings.Lookup.Get(8810));
            // 
            // aboutToolButton
            // 
            this.aboutToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.aboutToolButton, ResourceStrings.Lookup.Get(8852));
            this.aboutToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.aboutToolButton.Name = ResourceStrings.Lookup.Get(8852);
            this.aboutToolButton.Click += new System.EventHandler(this.GetCacheClick);
            // 
            // settingsToolButton
            // 
            this.settingsToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.settingsToolButton, ResourceStrings.Lookup.Get(8878));
            this.settingsToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.settingsToolButton.Name = ResourceStrings.Lookup.Get(8878);
            this.settingsToolButton.Click += new System.EventHandler(this.ClearCacheClick);
            // 
            // contextSeparator
            // 
            this.contextSeparator.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.contextSeparator.Name = ResourceStrings.Lookup.Get(8908);
            resources.ApplyResources(this.contextSeparator, ResourceStrings.Lookup.Get(8908));
            // 
            // readTagToolButton
            // 
            this.readTagToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.readTagToolButton, ResourceStrings.Lookup.Get(8950));
            this.readTagToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.readTagToolButton.Name = ResourceStrings.Lookup.Get(8950);
            this.readTagToolButton.Click += new System.EventHandler(this.ExportTxtClick);
            // 
            // writeTagToolButton
            // 
            this.writeTagToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.writeTagToolButton, ResourceStrings.Lookup.Get(8978));
            this.writeTagToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.writeTagToolButton.Name = ResourceStrings.Lookup.Get(8978);
            this.writeTagToolButton.Click += new System.EventHandler(this.ExportExcelClick);
            // 
            // lockToolButton
            // 
            this.lockToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.lockToolButton, ResourceStrings.Lookup.Get(9010));
            this.lockToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.lockToolButton.Name = ResourceStrings.Lookup.Get(9010);
            this.lockToolButton.Click += new System.EventHandler(this.CustomCommandClick);
            // 
            // printToolButton2
            // 
            this.printToolButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolButton2, ResourceStrings.Lookup.Get(9032));
            this.printToolButton2.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.printToolButton2.Name = ResourceStrings.Lookup.Get(9032);
            this.printToolButton2.Click += new System.EventHandler(this.CmdTransportClick);
            // 
            // toolSeparator3
            // 
            this.toolSeparator3.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolSeparator3.Name = ResourceStrings.Lookup.Get(9066);
            resources.ApplyResources(this.toolSeparator3, ResourceStrings.Lookup.Get(9066));
            // 
            // zoomInToolButton
            // 
            this.zoomInToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomInToolButton, ResourceStrings.Lookup.Get(9108));
            this.zoomInToolButton.Name = ResourceStrings.Lookup.Get(9108);
            this.zoomInToolButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.zoomInToolButton.Click += new System.EventHandler(this.FirmwareUpgradeClick);
            // 
            // zoomOutToolButton
            // 
            this.zoomOutToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOutToolButton, ResourceStrings.Lookup.Get(9138));
            this.zoomOutToolButton.Name = ResourceStrings.Lookup.Get(9138);
            this.zoomOutToolButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.zoomOutToolButton.Click += new System.EventHandler(this.UpgradeWindowClick);
            // 
            // toolSeparator4
            // 
            this.toolSeparator4.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolSeparator4.Name = ResourceStrings.Lookup.Get(9170);
            resources.ApplyResources(this.toolSeparator4, ResourceStrings.Lookup.Get(9170));
            // 
            // helpToolButton
            // 
            this.helpToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.helpToolButton, ResourceStrings.Lookup.Get(9212));
            this.helpToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.helpToolButton.Name = ResourceStrings.Lookup.Get(9212);
            this.helpToolButton.Click += new System.EventHandler(this.InfoClick);
            // 
            // settingsTabPanel
            // 
            this.settingsTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.settingsTabPanel.Controls.Add(this.readToolStrip);
            resources.ApplyResources(this.settingsTabPanel, ResourceStrings.Lookup.Get(9242));
            this.settingsTabPanel.Name = ResourceStrings.Lookup.Get(9242);
            this.settingsTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.settingsTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.settingsTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // readToolStrip
            // 
            this.readToolStrip.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this.readToolStrip, ResourceStrings.Lookup.Get(9274));
            this.readToolStrip.ForeColor = System.Drawing.Color.Black;
            this.readToolStrip.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.readToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolButton,
            this.stopToolButton,
            this.saveToolButton,
            this.updateSeparator,
            this.logToolButton});
            this.readToolStrip.Name = ResourceStrings.Lookup.Get(9274);
            // 
            // startToolButton
            // 
            this.startToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.startToolButton, ResourceStrings.Lookup.Get(9292));
            this.startToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.startToolButton.Name = ResourceStrings.Lookup.Get(9292);
            this.startToolButton.Click += new System.EventHandler(this.WriteEpcClick);
            // 
            // stopToolButton
            // 
            this.stopToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.stopToolButton, ResourceStrings.Lookup.Get(9318));
            this.stopToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.stopToolButton.Name = ResourceStrings.Lookup.Get(9318);
            this.stopToolButton.Click += new System.EventHandler(this.WriteUserdataClick);
            // 
            // saveToolButton
            // 
            this.saveToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolButton, ResourceStrings.Lookup.Get(9354));
            this.saveToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.saveToolButton.Name = ResourceStrings.Lookup.Get(9354);
            this.saveToolButton.Click += new System.EventHandler(this.OptionClick);
            // 
            // updateSeparator
            // 
            this.updateSeparator.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.updateSeparator.Name = ResourceStrings.Lookup.Get(9374);
            resources.ApplyResources(this.updateSeparator, ResourceStrings.Lookup.Get(9374));
            // 
            // logToolButton
            // 
            this.logToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.logToolButton, ResourceStrings.Lookup.Get(9416));
            this.logToolButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.logToolButton.Name = ResourceStrings.Lookup.Get(9416);
            this.logToolButton.Click += new System.EventHandler(this.SuperRwClick);
            // 
            // readerTabPanel
            // 
            this.readerTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.readerTabPanel.Controls.Add(this.filterToolStrip);
            resources.ApplyResources(this.readerTabPanel, ResourceStrings.Lookup.Get(9440));
            this.readerTabPanel.Name = ResourceStrings.Lookup.Get(9440);
            this.readerTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.readerTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.readerTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this.filterToolStrip, ResourceStrings.Lookup.Get(9472));
            this.filterToolStrip.ForeColor = System.Drawing.Color.Black;
            this.filterToolStrip.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterAddButton,
            this.filterRemoveButton});
            this.filterToolStrip.Name = ResourceStrings.Lookup.Get(9472);
            // 
            // filterAddButton
            // 
            this.filterAddButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.filterAddButton, ResourceStrings.Lookup.Get(9492));
            this.filterAddButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.filterAddButton.Name = ResourceStrings.Lookup.Get(9492);
            this.filterAddButton.Click += new System.EventHandler(this.tsbUdpMulticast_Click);
            // 
            // filterRemoveButton
            // 
            this.filterRemoveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.filterRemoveButton, ResourceStrings.Lookup.Get(9526));
            this.filterRemoveButton.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.filterRemoveButton.Name = ResourceStrings.Lookup.Get(9526);
            // 
            // appButton
            // 
            this.appButton.AutoExpandOnClick = true;
            this.appButton.CanCustomize = false;
            this.appButton.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.appButton.ImagePaddingHorizontal = 0;
            this.appButton.ImagePaddingVertical = 0;
            this.appButton.Name = ResourceStrings.Lookup.Get(9566);
            this.appButton.ShowSubItems = false;
            this.appButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.connectItem,
            this.readItem,
            this.writeItem,
            this.numericCancelItem,
            this.numericOkItem,
            this.usbItem,
            this.aboutButtonItem,
            this.clearItem});
            resources.ApplyResources(this.appButton, ResourceStrings.Lookup.Get(9566));
            // 
            // connectItem
            // 
            this.connectItem.Name = ResourceStrings.Lookup.Get(9594);
            this.connectItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.exitItem,
            this.connectNetworkItem,
            this.helpItem,
            this.exitButtonItem,
            this.tcpItem});
            resources.ApplyResources(this.connectItem, ResourceStrings.Lookup.Get(9594));
            // 
            // exitItem
            // 
            this.exitItem.Name = ResourceStrings.Lookup.Get(9612);
            resources.ApplyResources(this.exitItem, ResourceStrings.Lookup.Get(9612));
            this.exitItem.Click += new System.EventHandler(this.connectUsbClicked);
            // 
            // connectNetworkItem
            // 
            this.connectNetworkItem.Name = ResourceStrings.Lookup.Get(9648);
            resources.ApplyResources(this.connectNetworkItem, ResourceStrings.Lookup.Get(9648));
            this.connectNetworkItem.Click += new System.EventHandler(this.connectTcpClicked);
            // 
            // helpItem
            // 
            this.helpItem.Name = ResourceStrings.Lookup.Get(9684);
            resources.ApplyResources(this.helpItem, ResourceStrings.Lookup.Get(9684));
            this.helpItem.Click += new System.EventHandler(this.connectSerialClicked);
            // 
            // exitButtonItem
            // 
            this.exitButtonItem.Name = ResourceStrings.Lookup.Get(9728);
            resources.ApplyResources(this.exitButtonItem, ResourceStrings.Lookup.Get(9728));
            this.exitButtonItem.Click += new System.EventHandler(this.connectBluetoothClicked);
            // 
            // tcpItem
            // 
            this.tcpItem.Name = ResourceStrings.Lookup.Get(9766);
            resources.ApplyResources(this.tcpItem, ResourceStrings.Lookup.Get(9766));
            this.tcpItem.Click += new System.EventHandler(this.showTcpServerClicked);
            // 
            // readItem
            // 
            this.readItem.Name = ResourceStrings.Lookup.Get(9810);
            this.readItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.readItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            resources.ApplyResources(this.readItem, ResourceStrings.Lookup.Get(9810));
            this.readItem.Click += new System.EventHandler(this.OnSettingsClick);
            // 
            // writeItem
            // 
            this.writeItem.Name = ResourceStrings.Lookup.Get(9848);
            this.writeItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F2);
            this.writeItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlR);
            resources.ApplyResources(this.writeItem, ResourceStrings.Lookup.Get(9848));
            this.writeItem.Click += new System.EventHandler(this.OnRfidSettingsClick);
            // 
            // numericCancelItem
            // 
            this.numericCancelItem.Name = ResourceStrings.Lookup.Get(9882);
            resources.ApplyResources(this.numericCancelItem, ResourceStrings.Lookup.Get(9882));
            this.numericCancelItem.Visible = false;
            this.numericCancelItem.Click += new System.EventHandler(this.OnPerformanceClick);
            // 
            // numericOkItem
            // 
            this.numericOkItem.Name = ResourceStrings.Lookup.Get(9914);
            resources.ApplyResources(this.numericOkItem, ResourceStrings.Lookup.Get(9914));
            this.numericOkItem.Click += new System.EventHandler(this.OnTypicalAppClick);
            // 
            // usbItem
            // 
            this.usbItem.Name = ResourceStrings.Lookup.Get(9944);
            this.usbItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            this.usbItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftT);
            resources.ApplyResources(this.usbItem, ResourceStrings.Lookup.Get(9944));
            this.usbItem.Visible = false;
            this.usbItem.Click += new System.EventHandler(this.OnTestClick);
            // 
            // aboutButtonItem
            // 
            this.aboutButtonItem.Name = ResourceStrings.Lookup.Get(9962);
            resources.ApplyResources(this.aboutButtonItem, ResourceStrings.Lookup.Get(9962));
            this.aboutButtonItem.Click += new System.EventHandler(this.OnHttpListenerClick);
            // 
            // clearItem
            // 
            this.clearItem.Name = ResourceStrings.Lookup.Get(9992);
            this.clearItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            resources.ApplyResources(this.clearItem, ResourceStrings.Lookup.Get(9992));
            this.clearItem.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // mainTabItem
            // 
            this.mainTabItem.Checked = true;
            this.mainTabItem.Name = ResourceStrings.Lookup.Get(10010);
            this.mainTabItem.Panel = this.inventoryTabPanel;
            resources.ApplyResources(this.mainTabItem, ResourceStrings.Lookup.Get(10010));
            // 
            // settingsTabItem
            // 
            this.settingsTabItem.Name = ResourceStrings.Lookup.Get(10028);
            this.settingsTabItem.Panel = this.settingsTabPanel;
            resources.ApplyResources(this.settingsTabItem, ResourceStrings.Lookup.Get(10028));
            // 
            // toolsTabItem
            // 
            this.toolsTabItem.Name = ResourceStrings.Lookup.Get(10048);
            this.toolsTabItem.Panel = this.toolsTabPanel;
            resources.ApplyResources(this.toolsTabItem, ResourceStrings.Lookup.Get(10048));
            // 
            // readerTabItem
            // 
            this.readerTabItem.Name = ResourceStrings.Lookup.Get(10068);
            this.readerTabItem.Panel = this.readerTabPanel;
            resources.ApplyResources(this.readerTabItem, ResourceStrings.Lookup.Get(10068));
            // 
            // enableAllAntennasBox
            // 
            this.enableAllAntennasBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.enableAllAntennasBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.enableAllAntennasBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.enableAllAntennasBox, ResourceStrings.Lookup.Get(746));
            this.enableAllAntennasBox.Name = ResourceStrings.Lookup.Get(746);
            this.enableAllAntennasBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.enableAllAntennasBox.CheckedChanged += new System.EventHandler(this.ToggleAllAntennas);
            // 
            // antenna8CheckBox
            // 
            this.antenna8CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna8CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna8CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna8CheckBox, ResourceStrings.Lookup.Get(10102));
            this.antenna8CheckBox.Name = ResourceStrings.Lookup.Get(10102);
            this.antenna8CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna8CheckBox.Tag = ResourceStrings.Lookup.Get(10120);
            this.antenna8CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna4CheckBox
            // 
            this.antenna4CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna4CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna4CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna4CheckBox, ResourceStrings.Lookup.Get(10126));
            this.antenna4CheckBox.Name = ResourceStrings.Lookup.Get(10126);
            this.antenna4CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna4CheckBox.Tag = ResourceStrings.Lookup.Get(8632);
            this.antenna4CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna6CheckBox
            // 
            this.antenna6CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna6CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna6CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna6CheckBox, ResourceStrings.Lookup.Get(10144));
            this.antenna6CheckBox.Name = ResourceStrings.Lookup.Get(10144);
            this.antenna6CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna6CheckBox.Tag = ResourceStrings.Lookup.Get(10162);
            this.antenna6CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna1CheckBox
            // 
            this.antenna1CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna1CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna1CheckBox.Checked = true;
            this.antenna1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.antenna1CheckBox.CheckValue = ResourceStrings.Lookup.Get(10168);
            this.antenna1CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna1CheckBox, ResourceStrings.Lookup.Get(10174));
            this.antenna1CheckBox.Name = ResourceStrings.Lookup.Get(10174);
            this.antenna1CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna1CheckBox.Tag = ResourceStrings.Lookup.Get(8512);
            this.antenna1CheckBox.TextColor = System.Drawing.Color.Black;
            this.antenna1CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna2CheckBox
            // 
            this.antenna2CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna2CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna2CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna2CheckBox, ResourceStrings.Lookup.Get(10192));
            this.antenna2CheckBox.Name = ResourceStrings.Lookup.Get(10192);
            this.antenna2CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna2CheckBox.Tag = ResourceStrings.Lookup.Get(468);
            this.antenna2CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna5CheckBox
            // 
            this.antenna5CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna5CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna5CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna5CheckBox, ResourceStrings.Lookup.Get(10210));
            this.antenna5CheckBox.Name = ResourceStrings.Lookup.Get(10210);
            this.antenna5CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna5CheckBox.Tag = ResourceStrings.Lookup.Get(10228);
            this.antenna5CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna7CheckBox
            // 
            this.antenna7CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna7CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna7CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna7CheckBox, ResourceStrings.Lookup.Get(10234));
            this.antenna7CheckBox.Name = ResourceStrings.Lookup.Get(10234);
            this.antenna7CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna7CheckBox.Tag = ResourceStrings.Lookup.Get(10252);
            this.antenna7CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna3CheckBox
            // 
            this.antenna3CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna3CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna3CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna3CheckBox, ResourceStrings.Lookup.Get(10258));
            this.antenna3CheckBox.Name = ResourceStrings.Lookup.Get(10258);
            this.antenna3CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna3CheckBox.Tag = ResourceStrings.Lookup.Get(8590);
            this.antenna3CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(43, 86, 154));
            // 
            // mainPanel
            // 
            this.mainPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.mainPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mainPanel.Controls.Add(this.superTabs);
            this.mainPanel.Controls.Add(this.statusStrip);
            this.mainPanel.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.mainPanel, ResourceStrings.Lookup.Get(10276));
            this.mainPanel.Name = ResourceStrings.Lookup.Get(10276);
            this.mainPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.mainPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.mainPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.mainPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.mainPanel.Style.GradientAngle = 90;
            // 
            // superTabs
            // 
            this.superTabs.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.superTabs.ControlBox.CloseBox.Name = "";
            this.superTabs.ControlBox.MenuBox.Name = "";
            this.superTabs.ControlBox.Name = "";
            this.superTabs.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabs.ControlBox.MenuBox,
            this.superTabs.ControlBox.CloseBox});
            this.superTabs.Controls.Add(this.inventoryPanel);
            this.superTabs.Controls.Add(this.logPanel);
            resources.ApplyResources(this.superTabs, ResourceStrings.Lookup.Get(10298));
            this.superTabs.ForeColor = System.Drawing.Color.Black;
            this.superTabs.ImageList = this.iconList;
            this.superTabs.Name = ResourceStrings.Lookup.Get(10298);
            this.superTabs.ReorderTabsEnabled = true;
            this.superTabs.SelectedTabIndex = 0;
            this.superTabs.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabs.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.inventoryTab,
            this.logTab,
            this.quietCheckItem,
            this.hexModeCheckItem,
            this.verboseCheckItem,
            this.autoConnectCheckItem,
            this.deviceNotifyCheckItem});
            this.superTabs.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTabs.TabVerticalSpacing = 5;
            // 
            // inventoryPanel
            // 
            this.inventoryPanel.Controls.Add(this.rightPanel);
            this.inventoryPanel.Controls.Add(this.leftSplitter);
            this.inventoryPanel.Controls.Add(this.leftPanel);
            resources.ApplyResources(this.inventoryPanel, ResourceStrings.Lookup.Get(10316));
            this.inventoryPanel.Name = ResourceStrings.Lookup.Get(10316);
            this.inventoryPanel.TabItem = this.inventoryTab;
            // 
            // rightPanel
            // 
            this.rightPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.rightPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rightPanel.Controls.Add(this.tagGrid);
            this.rightPanel.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.rightPanel, ResourceStrings.Lookup.Get(10362));
            this.rightPanel.Name = ResourceStrings.Lookup.Get(10362);
            this.rightPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.rightPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.rightPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.rightPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.rightPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.rightPanel.Style.GradientAngle = 90;
            // 
            // tagGrid
            // 
            this.tagGrid.AllowUserToAddRows = false;
            this.tagGrid.AllowUserToDeleteRows = false;
            this.tagGrid.AllowUserToResizeRows = false;
            this.tagGrid.CausesValidation = false;
            this.tagGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            resources.ApplyResources(this.tagGrid, ResourceStrings.Lookup.Get(10394));
            this.tagGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tagGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.epcColumn,
            this.tidColumn,
            this.iconColumn,
            this.rssiColumn,
            this.antennaColumn,
            this.readCountColumn,
            this.timeColumn,
            this.phaseColumn,
            this.channelColumn,
            this.frequencyColumn,
            this.dataColumn,
            this.lengthColumn,
            this.userColumn,
            this.passwordColumn,
            this.killColumn,
            this.lockColumn,
            this.bankColumn,
            this.offsetColumn,
            this.positionColumn,
            this.statusColumn,
            this.timestampColumn,
            this.readerColumn,
            this.portColumn,
            this.modeColumn,
            this.flagColumn,
            this.sessionColumn,
            this.targetColumn,
            this.actionColumn,
            this.maskColumn,
            this.patternColumn,
            this.crcColumn,
            this.pcColumn,
            this.bitColumn,
            this.byteColumn,
            this.wordColumn,
            this.noteColumn,
            this.valueColumn,
            this.extraColumn,
            this.remarkColumn});
            this.tagGrid.ContextMenuStrip = this.trayContextMenu;
            this.tagGrid.MultiSelect = false;
            this.tagGrid.Name = ResourceStrings.Lookup.Get(10394);
            this.tagGrid.ReadOnly = true;
            this.tagGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tagGrid.RowTemplate.Height = 23;
            this.tagGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tagGrid.ShowCellErrors = false;
            this.tagGrid.ShowCellToolTips = false;
            this.tagGrid.ShowEditingIcon = false;
            this.tagGrid.ShowRowErrors = false;
            this.tagGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatCellValue);
            this.tagGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SelectRowOnRightClick);
            this.tagGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ShowAntennaDetail);
            this.tagGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DrawRowNumber);
            this.tagGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClearCurrentCell);
            // 
            // epcColumn
            // 
            this.epcColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.epcColumn, ResourceStrings.Lookup.Get(10412));
            this.epcColumn.Name = ResourceStrings.Lookup.Get(10412);
            this.epcColumn.ReadOnly = true;
            // 
            // tidColumn
            // 
            this.tidColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.tidColumn, ResourceStrings.Lookup.Get(10442));
            this.tidColumn.Name = ResourceStrings.Lookup.Get(10442);
            this.tidColumn.ReadOnly = true;
            // 
            // iconColumn
            // 
            resources.ApplyResources(this.iconColumn, ResourceStrings.Lookup.Get(784));
            this.iconColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.iconColumn.Name = ResourceStrings.Lookup.Get(784);
            this.iconColumn.ReadOnly = true;
            // 
            // rssiColumn
            // 
            resources.ApplyResources(this.rssiColumn, ResourceStrings.Lookup.Get(10468));
            this.rssiColumn.Name = ResourceStrings.Lookup.Get(10468);
            this.rssiColumn.ReadOnly = true;
            // 
            // antennaColumn
            // 
            resources.ApplyResources(this.antennaColumn, ResourceStrings.Lookup.Get(280));
            this.antennaColumn.Name = ResourceStrings.Lookup.Get(280);
            this.antennaColumn.ReadOnly = true;
            // 
            // readCountColumn
            // 
            resources.ApplyResources(this.readCountColumn, ResourceStrings.Lookup.Get(314));
            this.readCountColumn.Name = ResourceStrings.Lookup.Get(314);
            this.readCountColumn.ReadOnly = true;
            // 
            // timeColumn
            // 
            resources.ApplyResources(this.timeColumn, ResourceStrings.Lookup.Get(356));
            this.timeColumn.Name = ResourceStrings.Lookup.Get(356);
            this.timeColumn.ReadOnly = true;
            // 
            // phaseColumn
            // 
            resources.ApplyResources(this.phaseColumn, ResourceStrings.Lookup.Get(398));
            this.phaseColumn.Name = ResourceStrings.Lookup.Get(398);
            this.phaseColumn.ReadOnly = true;
            // 
            // channelColumn
            // 
            resources.ApplyResources(this.channelColumn, ResourceStrings.Lookup.Get(10502));
            this.channelColumn.Name = ResourceStrings.Lookup.Get(10502);
            this.channelColumn.ReadOnly = true;
            // 
            // frequencyColumn
            // 
            resources.ApplyResources(this.frequencyColumn, ResourceStrings.Lookup.Get(10526));
            this.frequencyColumn.Name = ResourceStrings.Lookup.Get(10526);
            this.frequencyColumn.ReadOnly = true;
            // 
            // dataColumn
            // 
            resources.ApplyResources(this.dataColumn, ResourceStrings.Lookup.Get(3260));
            this.dataColumn.Name = ResourceStrings.Lookup.Get(3260);
            this.dataColumn.ReadOnly = true;
            // 
            // lengthColumn
            // 
            resources.ApplyResources(this.lengthColumn, ResourceStrings.Lookup.Get(3294));
            this.lengthColumn.Name = ResourceStrings.Lookup.Get(3294);
            this.lengthColumn.ReadOnly = true;
            // 
            // userColumn
            // 
            resources.ApplyResources(this.userColumn, ResourceStrings.Lookup.Get(3334));
            this.userColumn.Name = ResourceStrings.Lookup.Get(3334);
            this.userColumn.ReadOnly = true;
            // 
            // passwordColumn
            // 
            this.passwordColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.passwordColumn, ResourceStrings.Lookup.Get(3206));
            this.passwordColumn.Name = ResourceStrings.Lookup.Get(3206);
            this.passwordColumn.ReadOnly = true;
            // 
            // killColumn
            // 
            resources.ApplyResources(this.killColumn, ResourceStrings.Lookup.Get(3624));
            this.killColumn.Name = ResourceStrings.Lookup.Get(3624);
            this.killColumn.ReadOnly = true;
            // 
            // lockColumn
            // 
            resources.ApplyResources(this.lockColumn, ResourceStrings.Lookup.Get(3650));
            this.lockColumn.Name = ResourceStrings.Lookup.Get(3650);
            this.lockColumn.ReadOnly = true;
            // 
            // bankColumn
            // 
            resources.ApplyResources(this.bankColumn, ResourceStrings.Lookup.Get(3676));
            this.bankColumn.Name = ResourceStrings.Lookup.Get(3676);
            this.bankColumn.ReadOnly = true;
            // 
            // offsetColumn
            // 
            resources.ApplyResources(this.offsetColumn, ResourceStrings.Lookup.Get(3702));
            this.offsetColumn.Name = ResourceStrings.Lookup.Get(3702);
            this.offsetColumn.ReadOnly = true;
            // 
            // positionColumn
            // 
            resources.ApplyResources(this.positionColumn, ResourceStrings.Lookup.Get(3728));
            this.positionColumn.Name = ResourceStrings.Lookup.Get(3728);
            this.positionColumn.ReadOnly = true;
            // 
            // statusColumn
            // 
            resources.ApplyResources(this.statusColumn, ResourceStrings.Lookup.Get(3754));
            this.statusColumn.Name = ResourceStrings.Lookup.Get(3754);
            this.statusColumn.ReadOnly = true;
            // 
            // timestampColumn
            // 
            resources.ApplyResources(this.timestampColumn, ResourceStrings.Lookup.Get(3780));
            this.timestampColumn.Name = ResourceStrings.Lookup.Get(3780);
            this.timestampColumn.ReadOnly = true;
            // 
            // readerColumn
            // 
            resources.ApplyResources(this.readerColumn, ResourceStrings.Lookup.Get(3806));
            this.readerColumn.Name = ResourceStrings.Lookup.Get(3806);
            this.readerColumn.ReadOnly = true;
            // 
            // portColumn
            // 
            resources.ApplyResources(this.portColumn, ResourceStrings.Lookup.Get(3832));
            this.portColumn.Name = ResourceStrings.Lookup.Get(3832);
            this.portColumn.ReadOnly = true;
            // 
            // modeColumn
            // 
            resources.ApplyResources(this.modeColumn, ResourceStrings.Lookup.Get(3858));
            this.modeColumn.Name = ResourceStrings.Lookup.Get(3858);
            this.modeColumn.ReadOnly = true;
            // 
            // flagColumn
            // 
            resources.ApplyResources(this.flagColumn, ResourceStrings.Lookup.Get(3886));
            this.flagColumn.Name = ResourceStrings.Lookup.Get(3886);
            this.flagColumn.ReadOnly = true;
            // 
            // sessionColumn
            // 
            resources.ApplyResources(this.sessionColumn, ResourceStrings.Lookup.Get(3914));
            this.sessionColumn.Name = ResourceStrings.Lookup.Get(3914);
            this.sessionColumn.ReadOnly = true;
            // 
            // targetColumn
            // 
            resources.ApplyResources(this.targetColumn, ResourceStrings.Lookup.Get(3942));
            this.targetColumn.Name = ResourceStrings.Lookup.Get(3942);
            this.targetColumn.ReadOnly = true;
            // 
            // actionColumn
            // 
            resources.ApplyResources(this.actionColumn, ResourceStrings.Lookup.Get(3970));
            this.actionColumn.Name = ResourceStrings.Lookup.Get(3970);
            this.actionColumn.ReadOnly = true;
            // 
            // maskColumn
            // 
            resources.ApplyResources(this.maskColumn, ResourceStrings.Lookup.Get(3998));
            this.maskColumn.Name = ResourceStrings.Lookup.Get(3998);
            this.maskColumn.ReadOnly = true;
            // 
            // patternColumn
            // 
            resources.ApplyResources(this.patternColumn, ResourceStrings.Lookup.Get(4026));
            this.patternColumn.Name = ResourceStrings.Lookup.Get(4026);
            this.patternColumn.ReadOnly = true;
            // 
            // crcColumn
            // 
            resources.ApplyResources(this.crcColumn, ResourceStrings.Lookup.Get(3368));
            this.crcColumn.Name = ResourceStrings.Lookup.Get(3368);
            this.crcColumn.ReadOnly = true;
            // 
            // pcColumn
            // 
            resources.ApplyResources(this.pcColumn, ResourceStrings.Lookup.Get(3394));
            this.pcColumn.Name = ResourceStrings.Lookup.Get(3394);
            this.pcColumn.ReadOnly = true;
            // 
            // bitColumn
            // 
            resources.ApplyResources(this.bitColumn, ResourceStrings.Lookup.Get(10550));
            this.bitColumn.Name = ResourceStrings.Lookup.Get(10550);
            this.bitColumn.ReadOnly = true;
            // 
            // byteColumn
            // 
            this.byteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.byteColumn, ResourceStrings.Lookup.Get(3426));
            this.byteColumn.Name = ResourceStrings.Lookup.Get(3426);
            this.byteColumn.ReadOnly = true;
            // 
            // wordColumn
            // 
            this.wordColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.wordColumn, ResourceStrings.Lookup.Get(3462));
            this.wordColumn.Name = ResourceStrings.Lookup.Get(3462);
            this.wordColumn.ReadOnly = true;
            // 
            // noteColumn
            // 
            this.noteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.noteColumn, ResourceStrings.Lookup.Get(3490));
            this.noteColumn.Name = ResourceStrings.Lookup.Get(3490);
            this.noteColumn.ReadOnly = true;
            // 
            // valueColumn
            // 
            resources.ApplyResources(this.valueColumn, ResourceStrings.Lookup.Get(3524));
            this.valueColumn.Name = ResourceStrings.Lookup.Get(3524);
            this.valueColumn.ReadOnly = true;
            // 
            // extraColumn
            // 
            resources.ApplyResources(this.extraColumn, ResourceStrings.Lookup.Get(3572));
            this.extraColumn.Name = ResourceStrings.Lookup.Get(3572);
            this.extraColumn.ReadOnly = true;
            // 
            // remarkColumn
            // 
            resources.ApplyResources(this.remarkColumn, ResourceStrings.Lookup.Get(10580));
            this.remarkColumn.Name = ResourceStrings.Lookup.Get(10580);
            this.remarkColumn.ReadOnly = true;
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayShowMenuItem,
            this.trayHideMenuItem,
            this.trayExitMenuItem,
            this.saveAsMenuItem,
            this.trayAboutMenuItem});
            this.trayContextMenu.Name = ResourceStrings.Lookup.Get(10632);
            resources.ApplyResources(this.trayContextMenu, ResourceStrings.Lookup.Get(10632));
            this.trayContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateMenuItemsEnabled);
            // 
            // trayShowMenuItem
            // 
            this.trayShowMenuItem.Name = ResourceStrings.Lookup.Get(10658);
            resources.ApplyResources(this.trayShowMenuItem, ResourceStrings.Lookup.Get(10658));
            this.trayShowMenuItem.Click += new System.EventHandler(this.CopySelectedCell);
            // 
            // trayHideMenuItem
            // 
            this.trayHideMenuItem.Name = ResourceStrings.Lookup.Get(10684);
            resources.ApplyResources(this.trayHideMenuItem, ResourceStrings.Lookup.Get(10684));
            this.trayHideMenuItem.Click += new System.EventHandler(this.OnToolItemClick);
            // 
            // trayExitMenuItem
            // 
            this.trayExitMenuItem.Name = ResourceStrings.Lookup.Get(10718);
            resources.ApplyResources(this.trayExitMenuItem, ResourceStrings.Lookup.Get(10718));
            this.trayExitMenuItem.Click += new System.EventHandler(this.OnSecondaryItemClick);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = ResourceStrings.Lookup.Get(10762);
            resources.ApplyResources(this.saveAsMenuItem, ResourceStrings.Lookup.Get(10762));
            this.saveAsMenuItem.Click += new System.EventHandler(this.OpenPerformanceDialog);
            // 
            // trayAboutMenuItem
            // 
            this.trayAboutMenuItem.Name = ResourceStrings.Lookup.Get(10792);
            resources.ApplyResources(this.trayAboutMenuItem, ResourceStrings.Lookup.Get(10792));
            this.trayAboutMenuItem.Click += new System.EventHandler(this.ClearTagData);
            // 
            // leftSplitter
            // 
            this.leftSplitter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.leftSplitter.BackColor2 = System.Drawing.Color.FromArgb(242, 242, 242);
            this.leftSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            resources.ApplyResources(this.leftSplitter, ResourceStrings.Lookup.Get(10820));
            this.leftSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.leftSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.leftSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.leftSplitter.ForeColor = System.Drawing.Color.Black;
            this.leftSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.leftSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.leftSplitter.GripLightColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.leftSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.leftSplitter.HotBackColor = System.Drawing.Color.FromArgb(43, 86, 154);
            this.leftSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.leftSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.leftSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.leftSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.leftSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.leftSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.leftSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.leftSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.leftSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.leftSplitter.Name = ResourceStrings.Lookup.Get(10820);
            this.leftSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.leftSplitter.TabStop = false;
            // 
            // leftPanel
            // 
            this.leftPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.leftPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.leftPanel.Controls.Add(this.gaugeControl);
            this.leftPanel.Controls.Add(this.panel);
            this.leftPanel.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.leftPanel, ResourceStrings.Lookup.Get(10862));
            this.leftPanel.Name = ResourceStrings.Lookup.Get(10862);
            this.leftPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.leftPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.leftPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.leftPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.leftPanel.Style.GradientAngle = 90;
            // 
            // gaugeControl
            // 
            this.gaugeControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            gaugeCustomLabel1.Layout.Placement = DevComponents.Instrumentation.DisplayPlacement.Center;
            gaugeCustomLabel1.Layout.ScaleOffset = -0.3F;
            gaugeCustomLabel1.Name = ResourceStrings.Lookup.Get(10896);
            gaugeCustomLabel1.Text = ResourceStrings.Lookup.Get(10912);
            gaugeCustomLabel1.Value = 400D;
            gaugeCircularScale1.CustomLabels.AddRange(new DevComponents.Instrumentation.GaugeCustomLabel[] {
            gaugeCustomLabel1});
            gaugeCircularScale1.MajorTickMarks.Interval = 100D;
            gaugeCircularScale1.MaxPin.Name = ResourceStrings.Lookup.Get(10922);
            gaugeCircularScale1.MaxValue = 800D;
            gaugeCircularScale1.MinorTickMarks.Interval = 20D;
            gaugeCircularScale1.MinPin.Name = ResourceStrings.Lookup.Get(10938);
            gaugeCircularScale1.Name = ResourceStrings.Lookup.Get(4166);
            gaugeCircularScale1.PivotPoint = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(10954))));
            gaugePointer1.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.CapFillColor.BorderWidth = 1;
            gaugePointer1.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderWidth = 1;
            gaugePointer1.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer1.Name = ResourceStrings.Lookup.Get(4190);
            gaugePointer1.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugePointer1.ThermoBackColor.BorderColor = System.Drawing.Color.Black;
            gaugePointer1.ThermoBackColor.BorderWidth = 1;
            gaugePointer1.ThermoBackColor.Color1 = System.Drawing.Color.FromArgb(100, 60, 60, 60);
            gaugePointer1.Value = 0D;
            gaugeCircularScale1.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer1});
            gaugeCircularScale1.Radius = 0.221F;
            gaugeRange1.EndValue = 800D;
            gaugeRange1.FillColor.BorderColor = System.Drawing.Color.Black;
            gaugeRange1.FillColor.BorderWidth = 1;
            gaugeRange1.FillColor.Color1 = System.Drawing.Color.Lime;
            gaugeRange1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeRange1.Name = ResourceStrings.Lookup.Get(11018);
            gaugeRange1.StartValue = 500D;
            gaugeCircularScale1.Ranges.AddRange(new DevComponents.Instrumentation.GaugeRange[] {
            gaugeRange1});
            gaugeSection1.FillColor.Color1 = System.Drawing.Color.LightSlateGray;
            gaugeSection1.Name = ResourceStrings.Lookup.Get(11034);
            gaugeCircularScale1.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection1});
            this.gaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale1});
            resources.ApplyResources(this.gaugeControl, ResourceStrings.Lookup.Get(11054));
            this.gaugeControl.ForeColor = System.Drawing.Color.Black;
            gradientFillColor1.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor1.Color2 = System.Drawing.Color.DarkGray;
            this.gaugeControl.Frame.BackColor = gradientFillColor1;
            gradientFillColor2.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor2.BorderWidth = 1;
            gradientFillColor2.Color1 = System.Drawing.Color.White;
            gradientFillColor2.Color2 = System.Drawing.Color.DimGray;
            this.gaugeControl.Frame.FrameColor = gradientFillColor2;
            numericIndicator1.BackColor.BorderColor = System.Drawing.Color.WhiteSmoke;
            numericIndicator1.BackColor.BorderWidth = 3;
            numericIndicator1.BackColor.Color1 = System.Drawing.Color.White;
            numericIndicator1.DecimalColor = System.Drawing.Color.FromArgb(255, 128, 0);
            numericIndicator1.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator1.DigitColor = System.Drawing.Color.Blue;
            numericIndicator1.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator1.DigitPlacement = DevComponents.Instrumentation.DisplayPlacement.Near;
            numericIndicator1.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11076))));
            numericIndicator1.MaxValue = 999999999D;
            numericIndicator1.Name = ResourceStrings.Lookup.Get(4054);
            numericIndicator1.NumberOfDecimals = 0;
            numericIndicator1.NumberOfDigits = 10;
            numericIndicator1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            numericIndicator1.Size = new System.Drawing.SizeF(0.53F, 0.1F);
            numericIndicator1.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator1.Text = ResourceStrings.Lookup.Get(8512);
            numericIndicator1.Value = 0D;
            numericIndicator2.BackColor.BorderColor = System.Drawing.Color.WhiteSmoke;
            numericIndicator2.BackColor.BorderWidth = 3;
            numericIndicator2.BackColor.Color1 = System.Drawing.Color.White;
            numericIndicator2.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator2.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator2.DigitColor = System.Drawing.Color.Blue;
            numericIndicator2.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator2.DigitPlacement = DevComponents.Instrumentation.DisplayPlacement.Near;
            numericIndicator2.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11132), 12F);
            numericIndicator2.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11176))));
            numericIndicator2.MaxValue = 999999999D;
            numericIndicator2.Name = ResourceStrings.Lookup.Get(4080);
            numericIndicator2.NumberOfDecimals = 0;
            numericIndicator2.NumberOfDigits = 10;
            numericIndicator2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            numericIndicator2.Size = new System.Drawing.SizeF(0.53F, 0.1F);
            numericIndicator2.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator2.Text = ResourceStrings.Lookup.Get(8512);
            numericIndicator2.Value = 0D;
            numericIndicator3.BackColor.BorderColor = System.Drawing.Color.WhiteSmoke;
            numericIndicator3.BackColor.BorderWidth = 3;
            numericIndicator3.BackColor.Color1 = System.Drawing.Color.White;
            numericIndicator3.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator3.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator3.DigitColor = System.Drawing.Color.FromArgb(0, 0, 192);
            numericIndicator3.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator3.DigitPlacement = DevComponents.Instrumentation.DisplayPlacement.Near;
            numericIndicator3.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11132), 12F);
            numericIndicator3.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11232))));
            numericIndicator3.MaxValue = 999999999D;
            numericIndicator3.Name = ResourceStrings.Lookup.Get(4104);
            numericIndicator3.NumberOfDecimals = 0;
            numericIndicator3.NumberOfDigits = 10;
            numericIndicator3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            numericIndicator3.Size = new System.Drawing.SizeF(0.53F, 0.1F);
            numericIndicator3.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator3.Text = ResourceStrings.Lookup.Get(11288);
            numericIndicator3.Value = 0D;
            numericIndicator4.BackColor.BorderColor = System.Drawing.Color.WhiteSmoke;
            numericIndicator4.BackColor.BorderWidth = 3;
            numericIndicator4.BackColor.Color1 = System.Drawing.Color.White;
            numericIndicator4.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator4.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator4.DigitColor = System.Drawing.Color.FromArgb(0, 0, 192);
            numericIndicator4.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator4.DigitPlacement = DevComponents.Instrumentation.DisplayPlacement.Near;
            numericIndicator4.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11132), 12F);
            numericIndicator4.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11302))));
            numericIndicator4.MaxValue = 999999999D;
            numericIndicator4.Name = ResourceStrings.Lookup.Get(4142);
            numericIndicator4.NumberOfDecimals = 0;
            numericIndicator4.NumberOfDigits = 10;
            numericIndicator4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            numericIndicator4.Size = new System.Drawing.SizeF(0.53F, 0.1F);
            numericIndicator4.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator4.Text = ResourceStrings.Lookup.Get(52);
            numericIndicator4.Value = 0D;
            gaugeText1.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText1.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11358), 13F, System.Drawing.FontStyle.Bold);
            gaugeText1.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11366))));
            gaugeText1.Name = ResourceStrings.Lookup.Get(4456);
            gaugeText1.Size = new System.Drawing.SizeF(0.3F, 0.3F);
            gaugeText1.Text = ResourceStrings.Lookup.Get(11408);
            gaugeText2.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText2.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11358), 13F, System.Drawing.FontStyle.Bold);
            gaugeText2.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11418))));
            gaugeText2.Name = ResourceStrings.Lookup.Get(4504);
            gaugeText2.Size = new System.Drawing.SizeF(0.3F, 0.3F);
            gaugeText2.Text = ResourceStrings.Lookup.Get(11460);
            gaugeText3.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText3.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11358), 13F, System.Drawing.FontStyle.Bold);
            gaugeText3.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11470))));
            gaugeText3.Name = ResourceStrings.Lookup.Get(4550);
            gaugeText3.Size = new System.Drawing.SizeF(0.3F, 0.3F);
            gaugeText3.Text = ResourceStrings.Lookup.Get(11512);
            gaugeText4.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText4.Font = new System.Drawing.Font(ResourceStrings.Lookup.Get(11358), 13F, System.Drawing.FontStyle.Bold);
            gaugeText4.Location = ((System.Drawing.PointF)(resources.GetObject(ResourceStrings.Lookup.Get(11522))));
            gaugeText4.Name = ResourceStrings.Lookup.Get(4588);
            gaugeText4.Size = new System.Drawing.SizeF(0.3F, 0.3F);
            gaugeText4.Text = ResourceStrings.Lookup.Get(11564);
            this.gaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator1,
            numericIndicator2,
            numericIndicator3,
            numericIndicator4,
            gaugeText1,
            gaugeText2,
            gaugeText3,
            gaugeText4});
            this.gaugeControl.Name = ResourceStrings.Lookup.Get(11054);
            // 
            // panel
            // 
            this.panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panel.Controls.Add(this.chipQiTestCheckBox);
            this.panel.Controls.Add(this.timeoutCheckBox);
            this.panel.Controls.Add(this.statusLabel);
            this.panel.Controls.Add(this.commandTextBox);
            this.panel.Controls.Add(this.timeoutTextBox);
            this.panel.Controls.Add(this.antennaPanel);
            this.panel.Controls.Add(this.beepCheckBox);
            this.panel.Controls.Add(this.clearCheckBox);
            this.panel.Controls.Add(this.filterEnableCheck);
            this.panel.Controls.Add(this.modeGroup);
            this.panel.Controls.Add(this.protocolGroup);
            this.panel.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.panel, ResourceStrings.Lookup.Get(11574));
            this.panel.Name = ResourceStrings.Lookup.Get(11574);
            this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel.Style.GradientAngle = 90;
            // 
            // chipQiTestCheckBox
            // 
            this.chipQiTestCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chipQiTestCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chipQiTestCheckBox, ResourceStrings.Lookup.Get(11604));
            this.chipQiTestCheckBox.ForeColor = System.Drawing.Color.Black;
            this.chipQiTestCheckBox.Name = ResourceStrings.Lookup.Get(11604);
            this.chipQiTestCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chipQiTestCheckBox.Tag = ResourceStrings.Lookup.Get(468);
            // 
            // timeoutCheckBox
            // 
            this.timeoutCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.timeoutCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.timeoutCheckBox, ResourceStrings.Lookup.Get(11628));
            this.timeoutCheckBox.ForeColor = System.Drawing.Color.Black;
            this.timeoutCheckBox.Name = ResourceStrings.Lookup.Get(11628);
            this.timeoutCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.timeoutCheckBox.Tag = ResourceStrings.Lookup.Get(468);
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, ResourceStrings.Lookup.Get(11658));
            this.statusLabel.ForeColor = System.Drawing.Color.Black;
            this.statusLabel.Name = ResourceStrings.Lookup.Get(11658);
            // 
            // commandTextBox
            // 
            this.commandTextBox.BackColor = System.Drawing.Color.White;
            this.commandTextBox.Border.Class = ResourceStrings.Lookup.Get(11694);
            this.commandTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.commandTextBox.DisabledBackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.commandTextBox, ResourceStrings.Lookup.Get(11724));
            this.commandTextBox.ForeColor = System.Drawing.Color.Black;
            this.commandTextBox.Name = ResourceStrings.Lookup.Get(11724);
            this.commandTextBox.PreventEnterBeep = true;
            // 
            // timeoutTextBox
            // 
            this.timeoutTextBox.BackColor = System.Drawing.Color.White;
            this.timeoutTextBox.Border.Class = ResourceStrings.Lookup.Get(11694);
            this.timeoutTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.timeoutTextBox.DisabledBackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.timeoutTextBox, ResourceStrings.Lookup.Get(11750));
            this.timeoutTextBox.ForeColor = System.Drawing.Color.Black;
            this.timeoutTextBox.Name = ResourceStrings.Lookup.Get(11750);
            this.timeoutTextBox.PreventEnterBeep = true;
            // 
            // antennaPanel
            // 
            this.antennaPanel.BackColor = System.Drawing.Color.Transparent;
            this.antennaPanel.Controls.Add(this.antenna1CheckBox);
            this.antennaPanel.Controls.Add(this.antenna2CheckBox);
            this.antennaPanel.Controls.Add(this.antenna3CheckBox);
            this.antennaPanel.Controls.Add(this.antenna4CheckBox);
            this.antennaPanel.Controls.Add(this.antenna5CheckBox);
            this.antennaPanel.Controls.Add(this.antenna6CheckBox);
            this.antennaPanel.Controls.Add(this.antenna7CheckBox);
            this.antennaPanel.Controls.Add(this.antenna8CheckBox);
            this.antennaPanel.Controls.Add(this.antenna9CheckBox);
            this.antennaPanel.Controls.Add(this.antenna10CheckBox);
            this.antennaPanel.Controls.Add(this.antenna11CheckBox);
            this.antennaPanel.Controls.Add(this.antenna12CheckBox);
            this.antennaPanel.Controls.Add(this.antenna13CheckBox);
            this.antennaPanel.Controls.Add(this.antenna14CheckBox);
            this.antennaPanel.Controls.Add(this.antenna15CheckBox);
            this.antennaPanel.Controls.Add(this.antenna16CheckBox);
            this.antennaPanel.Controls.Add(this.enableAllAntennasBox);
            this.antennaPanel.Controls.Add(this.antennaSelectAllBox);
            resources.ApplyResources(this.antennaPanel, ResourceStrings.Lookup.Get(11778));
            this.antennaPanel.ForeColor = System.Drawing.Color.Black;
            this.antennaPanel.Name = ResourceStrings.Lookup.Get(11778);
            this.antennaPanel.Tag = ResourceStrings.Lookup.Get(468);
            this.antennaPanel.DoubleClick += new System.EventHandler(this.RefreshAntennaAvailability);
            // 
            // antenna9CheckBox
            // 
            this.antenna9CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna9CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna9CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna9CheckBox, ResourceStrings.Lookup.Get(11802));
            this.antenna9CheckBox.Name = ResourceStrings.Lookup.Get(11802);
            this.antenna9CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna9CheckBox.Tag = ResourceStrings.Lookup.Get(11820);
            this.antenna9CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna10CheckBox
            // 
            this.antenna10CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna10CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna10CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna10CheckBox, ResourceStrings.Lookup.Get(11826));
            this.antenna10CheckBox.Name = ResourceStrings.Lookup.Get(11826);
            this.antenna10CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna10CheckBox.Tag = ResourceStrings.Lookup.Get(11846);
            this.antenna10CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna11CheckBox
            // 
            this.antenna11CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna11CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna11CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna11CheckBox, ResourceStrings.Lookup.Get(11852));
            this.antenna11CheckBox.Name = ResourceStrings.Lookup.Get(11852);
            this.antenna11CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna11CheckBox.Tag = ResourceStrings.Lookup.Get(11872);
            this.antenna11CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna12CheckBox
            // 
            this.antenna12CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna12CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna12CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna12CheckBox, ResourceStrings.Lookup.Get(11880));
            this.antenna12CheckBox.Name = ResourceStrings.Lookup.Get(11880);
            this.antenna12CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna12CheckBox.Tag = ResourceStrings.Lookup.Get(11900);
            this.antenna12CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna13CheckBox
            // 
            this.antenna13CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna13CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna13CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna13CheckBox, ResourceStrings.Lookup.Get(11908));
            this.antenna13CheckBox.Name = ResourceStrings.Lookup.Get(11908);
            this.antenna13CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna13CheckBox.Tag = ResourceStrings.Lookup.Get(11928);
            this.antenna13CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna14CheckBox
            // 
            this.antenna14CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna14CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna14CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna14CheckBox, ResourceStrings.Lookup.Get(11936));
            this.antenna14CheckBox.Name = ResourceStrings.Lookup.Get(11936);
            this.antenna14CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna14CheckBox.Tag = ResourceStrings.Lookup.Get(11956);
            this.antenna14CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna15CheckBox
            // 
            this.antenna15CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna15CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna15CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna15CheckBox, ResourceStrings.Lookup.Get(11964));
            this.antenna15CheckBox.Name = ResourceStrings.Lookup.Get(11964);
            this.antenna15CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna15CheckBox.Tag = ResourceStrings.Lookup.Get(11984);
            this.antenna15CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antenna16CheckBox
            // 
            this.antenna16CheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antenna16CheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.antenna16CheckBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.antenna16CheckBox, ResourceStrings.Lookup.Get(11992));
            this.antenna16CheckBox.Name = ResourceStrings.Lookup.Get(11992);
            this.antenna16CheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antenna16CheckBox.Tag = ResourceStrings.Lookup.Get(12012);
            this.antenna16CheckBox.CheckedChanged += new System.EventHandler(this.UpdateAntennaMask);
            // 
            // antennaSelectAllBox
            // 
            this.antennaSelectAllBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antennaSelectAllBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.antennaSelectAllBox, ResourceStrings.Lookup.Get(716));
            this.antennaSelectAllBox.ForeColor = System.Drawing.Color.Black;
            this.antennaSelectAllBox.Name = ResourceStrings.Lookup.Get(716);
            this.antennaSelectAllBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.antennaSelectAllBox.Tag = ResourceStrings.Lookup.Get(468);
            this.antennaSelectAllBox.CheckedChanged += new System.EventHandler(this.ToggleAntennaSelection);
            // 
            // beepCheckBox
            // 
            this.beepCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.beepCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.beepCheckBox, ResourceStrings.Lookup.Get(12020));
            this.beepCheckBox.ForeColor = System.Drawing.Color.Black;
            this.beepCheckBox.Name = ResourceStrings.Lookup.Get(12020);
            this.beepCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.beepCheckBox.Tag = ResourceStrings.Lookup.Get(468);
            this.beepCheckBox.CheckedChanged += new System.EventHandler(this.OnFilterCheckChanged);
            // 
            // clearCheckBox
            // 
            this.clearCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.clearCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.clearCheckBox, ResourceStrings.Lookup.Get(12044));
            this.clearCheckBox.ForeColor = System.Drawing.Color.Black;
            this.clearCheckBox.Name = ResourceStrings.Lookup.Get(12044);
            this.clearCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip.SetSuperTooltip(this.clearCheckBox, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(ResourceStrings.Lookup.Get(12070)), resources.GetString(ResourceStrings.Lookup.Get(12122)), resources.GetString(ResourceStrings.Lookup.Get(12176)), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Lookup.Get(12230)))), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Lookup.Get(12284)))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(ResourceStrings.Lookup.Get(12338))))));
            this.clearCheckBox.Tag = ResourceStrings.Lookup.Get(468);
            this.clearCheckBox.CheckedChanged += new System.EventHandler(this.OnFilterCheckChanged);
            // 
            // filterEnableCheck
            // 
            this.filterEnableCheck.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.filterEnableCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.filterEnableCheck, ResourceStrings.Lookup.Get(12392));
            this.filterEnableCheck.ForeColor = System.Drawing.Color.Black;
            this.filterEnableCheck.Name = ResourceStrings.Lookup.Get(12392);
            this.filterEnableCheck.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip.SetSuperTooltip(this.filterEnableCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(ResourceStrings.Lookup.Get(12420)), resources.GetString(ResourceStrings.Lookup.Get(12474)), resources.GetString(ResourceStrings.Lookup.Get(12530)), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Lookup.Get(12586)))), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Lookup.Get(12642)))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(ResourceStrings.Lookup.Get(12698))))));
            this.filterEnableCheck.Tag = ResourceStrings.Lookup.Get(468);
            this.filterEnableCheck.CheckedChanged += new System.EventHandler(this.OnFilterCheckChanged);
            // 
            // modeGroup
            // 
            this.modeGroup.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.modeGroup.Controls.Add(this.antennaOneRadio);
            this.modeGroup.Controls.Add(this.antennaTwoRadio);
            resources.ApplyResources(this.modeGroup, ResourceStrings.Lookup.Get(12754));
            this.modeGroup.ForeColor = System.Drawing.Color.Black;
            this.modeGroup.Name = ResourceStrings.Lookup.Get(12754);
            this.modeGroup.TabStop = false;
            this.modeGroup.Tag = ResourceStrings.Lookup.Get(468);
            // 
            // antennaOneRadio
            // 
            resources.ApplyResources(this.antennaOneRadio, ResourceStrings.Lookup.Get(12778));
            this.antennaOneRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antennaOneRadio.ForeColor = System.Drawing.Color.Black;
            this.antennaOneRadio.Name = ResourceStrings.Lookup.Get(12778);
            this.antennaOneRadio.Tag = ResourceStrings.Lookup.Get(8512);
            this.antennaOneRadio.UseVisualStyleBackColor = false;
            this.antennaOneRadio.CheckedChanged += new System.EventHandler(this.ModeChanged);
            // 
            // antennaTwoRadio
            // 
            resources.ApplyResources(this.antennaTwoRadio, ResourceStrings.Lookup.Get(12798));
            this.antennaTwoRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.antennaTwoRadio.Checked = true;
            this.antennaTwoRadio.ForeColor = System.Drawing.Color.Black;
            this.antennaTwoRadio.Name = ResourceStrings.Lookup.Get(12798);
            this.antennaTwoRadio.TabStop = true;
            this.antennaTwoRadio.Tag = ResourceStrings.Lookup.Get(468);
            this.antennaTwoRadio.UseVisualStyleBackColor = false;
            this.antennaTwoRadio.CheckedChanged += new System.EventHandler(this.ModeChanged);
            // 
            // protocolGroup
            // 
            this.protocolGroup.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.protocolGroup.Controls.Add(this.bluetoothRadio);
            this.protocolGroup.Controls.Add(this.serialPortRadio);
            this.protocolGroup.Controls.Add(this.ethernetRadio);
            this.protocolGroup.Controls.Add(this.usbRadio);
            this.protocolGroup.Controls.Add(this.tcpRadio);
            this.protocolGroup.Controls.Add(this.serialRadio);
            resources.ApplyResources(this.protocolGroup, ResourceStrings.Lookup.Get(12824));
            this.protocolGroup.ForeColor = System.Drawing.Color.Black;
            this.protocolGroup.Name = ResourceStrings.Lookup.Get(12824);
            this.protocolGroup.TabStop = false;
            this.protocolGroup.Tag = ResourceStrings.Lookup.Get(8512);
            // 
            // bluetoothRadio
            // 
            resources.ApplyResources(this.bluetoothRadio, ResourceStrings.Lookup.Get(12846));
            this.bluetoothRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bluetoothRadio.ForeColor = System.Drawing.Color.Black;
            this.bluetoothRadio.Name = ResourceStrings.Lookup.Get(12846);
            this.bluetoothRadio.Tag = ResourceStrings.Lookup.Get(10162);
            this.bluetoothRadio.UseVisualStyleBackColor = false;
            this.bluetoothRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // serialPortRadio
            // 
            resources.ApplyResources(this.serialPortRadio, ResourceStrings.Lookup.Get(12864));
            this.serialPortRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.serialPortRadio.ForeColor = System.Drawing.Color.Black;
            this.serialPortRadio.Name = ResourceStrings.Lookup.Get(12864);
            this.serialPortRadio.Tag = ResourceStrings.Lookup.Get(10228);
            this.serialPortRadio.UseVisualStyleBackColor = false;
            this.serialPortRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // ethernetRadio
            // 
            resources.ApplyResources(this.ethernetRadio, ResourceStrings.Lookup.Get(12882));
            this.ethernetRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ethernetRadio.ForeColor = System.Drawing.Color.Black;
            this.ethernetRadio.Name = ResourceStrings.Lookup.Get(12882);
            this.ethernetRadio.Tag = ResourceStrings.Lookup.Get(8632);
            this.ethernetRadio.UseVisualStyleBackColor = false;
            this.ethernetRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // usbRadio
            // 
            resources.ApplyResources(this.usbRadio, ResourceStrings.Lookup.Get(12900));
            this.usbRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.usbRadio.ForeColor = System.Drawing.Color.Black;
            this.usbRadio.Name = ResourceStrings.Lookup.Get(12900);
            this.usbRadio.Tag = ResourceStrings.Lookup.Get(8590);
            this.usbRadio.UseVisualStyleBackColor = false;
            this.usbRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // tcpRadio
            // 
            resources.ApplyResources(this.tcpRadio, ResourceStrings.Lookup.Get(12918));
            this.tcpRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tcpRadio.ForeColor = System.Drawing.Color.Black;
            this.tcpRadio.Name = ResourceStrings.Lookup.Get(12918);
            this.tcpRadio.Tag = ResourceStrings.Lookup.Get(468);
            this.tcpRadio.UseVisualStyleBackColor = false;
            this.tcpRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // serialRadio
            // 
            resources.ApplyResources(this.serialRadio, ResourceStrings.Lookup.Get(12936));
            this.serialRadio.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.serialRadio.Checked = true;
            this.serialRadio.ForeColor = System.Drawing.Color.Black;
            this.serialRadio.Name = ResourceStrings.Lookup.Get(12936);
            this.serialRadio.TabStop = true;
            this.serialRadio.Tag = ResourceStrings.Lookup.Get(8512);
            this.serialRadio.UseVisualStyleBackColor = false;
            this.serialRadio.CheckedChanged += new System.EventHandler(this.ProtocolChanged);
            // 
            // inventoryTab
            // 
            this.inventoryTab.AttachedControl = this.inventoryPanel;
            this.inventoryTab.GlobalItem = false;
            this.inventoryTab.ImageIndex = 0;
            this.inventoryTab.Name = ResourceStrings.Lookup.Get(12954);
            this.inventoryTab.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Teal;
            resources.ApplyResources(this.inventoryTab, ResourceStrings.Lookup.Get(12954));
            // 
            // logPanel
            // 
            this.logPanel.Controls.Add(this.logTextBox);
            this.logPanel.Controls.Add(this.tagPanel);
            resources.ApplyResources(this.logPanel, ResourceStrings.Lookup.Get(12988));
            this.logPanel.Name = ResourceStrings.Lookup.Get(12988);
            this.logPanel.TabItem = this.logTab;
            // 
            // logTextBox
            // 
            this.logTextBox.BackColor = System.Drawing.Color.White;
            this.logTextBox.Border.Class = ResourceStrings.Lookup.Get(11694);
            this.logTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.logTextBox.DisabledBackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.logTextBox, ResourceStrings.Lookup.Get(13034));
            this.logTextBox.ForeColor = System.Drawing.Color.Black;
            this.logTextBox.Name = ResourceStrings.Lookup.Get(13034);
            this.logTextBox.PreventEnterBeep = true;
            // 
            // tagPanel
            // 
            this.tagPanel.BackColor = System.Drawing.Color.Transparent;
            this.tagPanel.Controls.Add(this.closeButton);
            this.tagPanel.Controls.Add(this.soundCheck);
            this.tagPanel.Controls.Add(this.apiLogCheckBox);
            this.tagPanel.Controls.Add(this.dualAntennaCheck);
            this.tagPanel.Controls.Add(this.crcCheck);
            this.tagPanel.Controls.Add(this.gpiEventsCheckBox);
            resources.ApplyResources(this.tagPanel, ResourceStrings.Lookup.Get(13052));
            this.tagPanel.ForeColor = System.Drawing.Color.Black;
            this.tagPanel.Name = ResourceStrings.Lookup.Get(13052);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.closeButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.closeButton, ResourceStrings.Lookup.Get(13082));
            this.closeButton.Name = ResourceStrings.Lookup.Get(13082);
            this.closeButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.closeButton.Click += new System.EventHandler(this.OnClearLogClick);
            // 
            // soundCheck
            // 
            resources.ApplyResources(this.soundCheck, ResourceStrings.Lookup.Get(13112));
            this.soundCheck.BackColor = System.Drawing.Color.Transparent;
            this.soundCheck.Checked = true;
            this.soundCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.soundCheck.ForeColor = System.Drawing.Color.Black;
            this.soundCheck.Name = ResourceStrings.Lookup.Get(13112);
            this.soundCheck.UseVisualStyleBackColor = false;
            // 
            // apiLogCheckBox
            // 
            resources.ApplyResources(this.apiLogCheckBox, ResourceStrings.Lookup.Get(13144));
            this.apiLogCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.apiLogCheckBox.ForeColor = System.Drawing.Color.Black;
            this.apiLogCheckBox.Name = ResourceStrings.Lookup.Get(13144);
            this.apiLogCheckBox.UseVisualStyleBackColor = false;
            this.apiLogCheckBox.CheckedChanged += new System.EventHandler(this.OnUnpackErrorCheckedChanged);
            // 
            // dualAntennaCheck
            // 
            resources.ApplyResources(this.dualAntennaCheck, ResourceStrings.Lookup.Get(13170));
            this.dualAntennaCheck.BackColor = System.Drawing.Color.Transparent;
            this.dualAntennaCheck.ForeColor = System.Drawing.Color.Black;
            this.dualAntennaCheck.Name = ResourceStrings.Lookup.Get(13170);
            this.dualAntennaCheck.UseVisualStyleBackColor = false;
            this.dualAntennaCheck.CheckedChanged += new System.EventHandler(this.OnUnpackErrorCheckedChanged);
            // 
            // crcCheck
            // 
            resources.ApplyResources(this.crcCheck, ResourceStrings.Lookup.Get(13200));
            this.crcCheck.BackColor = System.Drawing.Color.Transparent;
            this.crcCheck.ForeColor = System.Drawing.Color.Black;
            this.crcCheck.Name = ResourceStrings.Lookup.Get(13200);
            this.crcCheck.UseVisualStyleBackColor = false;
            // 
            // gpiEventsCheckBox
            // 
            resources.ApplyResources(this.gpiEventsCheckBox, ResourceStrings.Lookup.Get(13224));
            this.gpiEventsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.gpiEventsCheckBox.Checked = true;
            this.gpiEventsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gpiEventsCheckBox.ForeColor = System.Drawing.Color.Black;
            this.gpiEventsCheckBox.Name = ResourceStrings.Lookup.Get(13224);
            this.gpiEventsCheckBox.UseVisualStyleBackColor = false;
            // 
            // logTab
            // 
            this.logTab.AttachedControl = this.logPanel;
            this.logTab.GlobalItem = false;
            this.logTab.ImageIndex = 1;
            this.logTab.Name = ResourceStrings.Lookup.Get(13248);
            this.logTab.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Magenta;
            resources.ApplyResources(this.logTab, ResourceStrings.Lookup.Get(13248));
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.Lookup.Get(13276))));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, ResourceStrings.Lookup.Get(13324));
            this.iconList.Images.SetKeyName(1, ResourceStrings.Lookup.Get(13348));
            // 
            // quietCheckItem
            // 
            this.quietCheckItem.AutoCollapseOnClick = false;
            this.quietCheckItem.BeginGroup = true;
            this.quietCheckItem.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.quietCheckItem.CheckSignSize = new System.Drawing.Size(15, 15);
            this.quietCheckItem.Name = ResourceStrings.Lookup.Get(13380);
            resources.ApplyResources(this.quietCheckItem, ResourceStrings.Lookup.Get(13380));
            // 
            // hexModeCheckItem
            // 
            this.hexModeCheckItem.AutoCollapseOnClick = false;
            this.hexModeCheckItem.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.hexModeCheckItem.CheckSignSize = new System.Drawing.Size(15, 15);
            this.hexModeCheckItem.Name = ResourceStrings.Lookup.Get(13410);
            resources.ApplyResources(this.hexModeCheckItem, ResourceStrings.Lookup.Get(13410));
            this.hexModeCheckItem.Click += new System.EventHandler(this.OnSyncLogCheckChanged);
            // 
            // verboseCheckItem
            // 
            this.verboseCheckItem.AutoCollapseOnClick = false;
            this.verboseCheckItem.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.verboseCheckItem.CheckSignSize = new System.Drawing.Size(15, 15);
            this.verboseCheckItem.Name = ResourceStrings.Lookup.Get(13438);
            resources.ApplyResources(this.verboseCheckItem, ResourceStrings.Lookup.Get(13438));
            // 
            // autoConnectCheckItem
            // 
            this.autoConnectCheckItem.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.autoConnectCheckItem.CheckSignSize = new System.Drawing.Size(15, 15);
            this.autoConnectCheckItem.Name = ResourceStrings.Lookup.Get(13472);
            resources.ApplyResources(this.autoConnectCheckItem, ResourceStrings.Lookup.Get(13472));
            this.autoConnectCheckItem.Visible = false;
            // 
            // deviceNotifyCheckItem
            // 
            this.deviceNotifyCheckItem.AutoCollapseOnClick = false;
            this.deviceNotifyCheckItem.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.deviceNotifyCheckItem.CheckSignSize = new System.Drawing.Size(15, 15);
            this.deviceNotifyCheckItem.Name = ResourceStrings.Lookup.Get(13518);
            resources.ApplyResources(this.deviceNotifyCheckItem, ResourceStrings.Lookup.Get(13518));
            this.deviceNotifyCheckItem.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.deviceNotifyChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.statusStrip.ForeColor = System.Drawing.Color.Black;
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusReadLabel,
            this.statusConnLabel,
            this.connectionStatusLabel});
            resources.ApplyResources(this.statusStrip, ResourceStrings.Lookup.Get(13556));
            this.statusStrip.Name = ResourceStrings.Lookup.Get(13556);
            // 
            // statusReadLabel
            // 
            this.statusReadLabel.Name = ResourceStrings.Lookup.Get(13590);
            resources.ApplyResources(this.statusReadLabel, ResourceStrings.Lookup.Get(13590));
            this.statusReadLabel.Spring = true;
            // 
            // statusConnLabel
            // 
            resources.ApplyResources(this.statusConnLabel, ResourceStrings.Lookup.Get(13636));
            this.statusConnLabel.ForeColor = System.Drawing.Color.White;
            this.statusConnLabel.IsLink = true;
            this.statusConnLabel.LinkColor = System.Drawing.Color.White;
            this.statusConnLabel.Name = ResourceStrings.Lookup.Get(13636);
            // 
            // connectionStatusLabel
            // 
            resources.ApplyResources(this.connectionStatusLabel, ResourceStrings.Lookup.Get(13682));
            this.connectionStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.connectionStatusLabel.Name = ResourceStrings.Lookup.Get(13682);
            // 
            // superTooltip
            // 
            this.superTooltip.AntiAlias = false;
            resources.ApplyResources(this.superTooltip, ResourceStrings.Lookup.Get(13714));
            this.superTooltip.DelayTooltipHideDuration = 1000;
            this.superTooltip.HoverDelayMultiplier = 1;
            this.superTooltip.PositionBelowControl = false;
            this.superTooltip.TooltipDuration = 36;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, ResourceStrings.Lookup.Get(13750));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.metroShell);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = ResourceStrings.Lookup.Get(13764);
            this.Sizable = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.EnableDoubleBuffering);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.metroShell.ResumeLayout(false);
            this.metroShell.PerformLayout();
            this.inventoryTabPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.toolsTabPanel.ResumeLayout(false);
            this.toolsTabPanel.PerformLayout();
            this.inventoryToolStrip.ResumeLayout(false);
            this.inventoryToolStrip.PerformLayout();
            this.settingsTabPanel.ResumeLayout(false);
            this.settingsTabPanel.PerformLayout();
            this.readToolStrip.ResumeLayout(false);
            this.readToolStrip.PerformLayout();
            this.readerTabPanel.ResumeLayout(false);
            this.readerTabPanel.PerformLayout();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabs)).EndInit();
            this.superTabs.ResumeLayout(false);
            this.inventoryPanel.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tagGrid)).EndInit();
            this.trayContextMenu.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.antennaPanel.ResumeLayout(false);
            this.modeGroup.ResumeLayout(false);
            this.modeGroup.PerformLayout();
            this.protocolGroup.ResumeLayout(false);
            this.protocolGroup.PerformLayout();
            this.logPanel.ResumeLayout(false);
            this.tagPanel.ResumeLayout(false);
            this.tagPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 1591

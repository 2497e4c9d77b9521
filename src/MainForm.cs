/*
 * Main reader window: it opens, checks and closes a single reader connection held in clientConn,
 * and keeps the UI's online state and buttons in step with it. A connection starts either from the
 * connect buttons, which go through GetClient and a modal dialog, or from a USB device-change
 * message that WndProc forwards to tryAutoConnectUsb when device notification is switched on. Both
 * paths first close any existing connection and then query the base version. A zero return code
 * refreshes antenna availability, while a nonzero one needs the user's confirmation. After that
 * they subscribe, echo the online state, enable the connected buttons and show a tip. CloseConn
 * undoes this in reverse order and leaves clientConn null, which both connect paths depend on.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Instrumentation;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Language;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        #region Constructor

        /// <summary>
        /// Field defaults are assigned before InitializeComponent runs, so anything triggered while
        /// the designer code builds the controls already finds the dictionaries, queues and lock
        /// objects in place instead of null.
        /// </summary>
        public MainForm()
        {
            autoConnect = true;
            readerState = eReaderState.Disconnected;
            // Tag rows are keyed by string, and tagCache below nests a string-keyed map under each
            // int key. Both start out empty.
            dicTagViewRow = new Dictionary<string, DataGridViewRow>();
            inventoryLock = new object();
            isReading2 = true;
            lastInventoryMsg = "";
            isReading = true;
            antennaPower = 12;
            gaugeLabel = "52";
            datagridEnabled = true;
            datagridSignal = new object();
            queueLock = new object();
            logLock = new object();
            clearSignal = new object();
            beepSignal = new object();
            beepRunning = true;
            statusTitle = "72";
            tagCache = new Dictionary<int, Dictionary<string, TagRow>>();
            logQueue = new Queue<string>();
            maxTagCount = 100000;
            lastError = "";
            logLimit = 5000;
            // The designer call must come before the statusStrip and timeoutTextBox lines below,
            // because those controls are only created here and would still be null before it.
            InitializeComponent();

            // Double buffering is turned on through the property and the style flags together.
            // With UserPaint and AllPaintingInWmPaint, all drawing happens in WM_PAINT, and
            // WndProc additionally drops WM_ERASEBKGND, so the background is not cleared
            // separately before each repaint.
            this.DoubleBuffered = true;

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // This static switch turns off the cross-thread access check for every control in the
            // process, so touching a control from a non-UI thread no longer raises
            // InvalidOperationException under the debugger.
            Control.CheckForIllegalCrossThreadCalls = false;
            // RGB (43, 86, 154) is applied after InitializeComponent, so it overrides whatever
            // colour the designer assigned to the status strip.
            this.statusStrip.BackColor = Color.FromArgb(43, 86, 154);

            //限制只能输入数字
            this.timeoutTextBox.KeyPress += new KeyPressEventHandler(Only_Number_KeyPress);
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs all field setup and InitializeComponent
        /// before the splash form is stored. When this overload is not used, splashScreen stays
        /// null.
        /// </summary>
        public MainForm(SplashScreenForm srcForm) : this()
        {
            splashScreen = srcForm;
        }

        #endregion Constructor

        /// <summary>
        /// Standard Win32 values: WM_ERASEBKGND is 0x0014, WM_DEVICECHANGE is 0x0219, and
        /// DBT_DEVNODES_CHANGED (0x0007) is the wParam sent when a device is added to or removed
        /// from the system.
        /// </summary>
        internal const int WM_ERASEBKGND = 0x0014;
        internal const int WM_DEVICECHANGE = 0x0219;
        internal const int DBT_DEVNODES_CHANGED = 0x0007;

        /// <summary>
        /// Erase-background messages return early without reaching base.WndProc, so Windows never
        /// erases the background. Device-change messages are passed on to the base handler after
        /// the optional auto-connect. Any exception raised while handling a message is caught and
        /// discarded.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if (m.Msg == WM_ERASEBKGND)
                    return;
                // deviceNotifyEnabled is never set in the constructor, so it starts as false and
                // USB auto-connect stays off until the menu check item is ticked.
                if (m.Msg == WM_DEVICECHANGE && this.deviceNotifyEnabled)
                {
                    switch (m.WParam.ToInt32())
                    {
                        case DBT_DEVNODES_CHANGED:
                            {
                                // This runs synchronously on the UI thread inside message
                                // handling. A USB open with a 3000 ms timeout, followed by a
                                // version query passing 2000 and 3, can hold up the window while
                                // it runs.
                                this.tryAutoConnectUsb();
                                break;
                            }
                        default:
                            break;
                    }
                }
                base.WndProc(ref m);
            }
            catch { }
        }

        #region Public Methods

        public static string NO_SUPPORT;

        // 蜂鸣声
        [DllImport("kernel32.dll")]
        public static extern int Beep(int dwFreq, int dwDuration);

        /// <summary>
        /// PlaySound flag bits combined with OR: SND_FILENAME makes pszSound a file path, and
        /// SND_ASYNC returns at once while the sound plays.
        /// </summary>
        public const int SND_FILENAME = 0x00020000;
        public const int SND_ASYNC = 0x0001;
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(
        
            string pszSound, 
            IntPtr hmod, 
            int fdwSound);
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// The bool wParam is marshalled as a four-byte Win32 BOOL, which is the default
        /// marshalling for bool in platform invoke.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, bool wParam, int lParam);

        #region Control Actions

        /// <summary>
        /// Created lazily on the first TCP server click and then kept for the lifetime of the form.
        /// </summary>
        public GServer serverConn;

        /// <summary>
        /// The four connect handlers differ only in the connection type they pass to GetClient,
        /// which closes any open connection before showing the dialog.
        /// </summary>
        private void connectUsbClicked(object sender, EventArgs e)
        {
            GetClient(eConnectType.UsbHid);
        }

        private void connectTcpClicked(object sender, EventArgs e)
        {
            GetClient(eConnectType.TcpClient);
        }

        private void connectSerialPortClicked(object sender, EventArgs e)
        {
            GetClient(eConnectType.SerialPort);
        }

        private void connectBluetoothClicked(object sender, EventArgs e)
        {
            GetClient(eConnectType.Bluetooth);
        }

        /// <summary>
        /// The server and its OnClientConnected subscription are created only once, on the first
        /// click. Reopening the dialog therefore does not add duplicate handlers, and every dialog
        /// works on the same server instance.
        /// </summary>
        private void showTcpServerClicked(object sender, EventArgs e)
        {
            if (serverConn == null)
            {
                serverConn = new GServer();
                serverConn.OnGClientConnected += new delegateGClientConnected(OnClientConnected);
            }
            FrmTcpServer frmServer = new FrmTcpServer(serverConn);
            // The dialog is modal, so the rest of the form is blocked until it closes.
            frmServer.ShowDialog();
        }

        /// <summary>
        /// This copies the check state into deviceNotifyEnabled, the flag WndProc reads before
        /// reacting to device changes. Unticking it stops future auto-connects but leaves an
        /// existing connection open.
        /// </summary>
        private void deviceNotifyChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (deviceNotifyCheckItem.Checked)
            {
                deviceNotifyEnabled = true;
                return;
            }
            deviceNotifyEnabled = false;
        }

        /// <summary>
        /// Delegates to CloseConn, which does nothing when no connection is open.
        /// </summary>
        private void closeClicked(object sender, EventArgs e)
        {
            CloseConn();
        }

        #endregion Control Actions

        #region Private Fields

        /// <summary>
        /// Set only by the splash-screen constructor overload.
        /// </summary>
        private SplashScreenForm splashScreen;

        /// <summary>
        /// 连接
        /// </summary>
        public GClient clientConn;

        private string primaryCipher;
        private string pendingMessage;
        /// <summary>
        /// Read by WndProc for every WM_DEVICECHANGE message, so changing it takes effect from the
        /// next device message.
        /// </summary>
        private bool deviceNotifyEnabled;
        private bool autoConnect;

        /// <summary>
        /// 读写器状态
        /// </summary>
        private eReaderState readerState;

        public Dictionary<string, DataGridViewRow> dicTagViewRow;
        private object inventoryLock;
        private bool isReading2;
        private eEncoding encoding;
        public string lastInventoryMsg;
        private bool autoBindInventory;
        private bool beepOnTag;
        private bool isReading;
        public int inventoryTlTagType;
        private int antennaPower;
        private bool counterRunning;
        private int gaugeValueOne;
        private int gaugeValueTwo;
        private int gaugeValueThree;
        private string gaugeLabel;
        private bool datagridRunning;
        private bool datagridEnabled;
        private object datagridSignal;
        private bool isBusy;
        private int selectedIndex;
        private object queueLock;
        private object logLock;
        private bool clearWatcherRunning;
        private int clearTimeoutMs;
        private object clearSignal;
        private object beepSignal;
        private bool beepRunning;
        private string statusTitle;
        private ReaderOptions readerOptions;
        private Dictionary<int, Dictionary<string, TagRow>> tagCache;
        private Queue<string> logQueue;
        private bool isDirty;
        private int maxTagCount;
        private string lastError;
        private int logBufferCount;
        private int logLimit;
        private int logLineCount;

        /// <summary>
        /// Designer-owned component container. The fields below are the controls that
        /// InitializeComponent creates and lays out.
        /// </summary>
        private IContainer components;
        private MetroShell metroShell;
        private MetroTabPanel inventoryTabPanel;
        private MetroAppButton appButton;
        private MetroTabItem mainTabItem;
        private StyleManager styleManager;
        private MetroTabPanel settingsTabPanel;
        private MetroTabItem settingsTabItem;
        private ButtonItem connectItem;
        private ButtonItem readItem;
        private ButtonItem writeItem;
        private ButtonItem clearItem;
        private ButtonItem exitItem;
        private ButtonItem optionsItem;
        private ButtonItem helpItem;
        private ButtonItem tcpItem;
        private ButtonItem usbItem;
        private MetroTabPanel readerTabPanel;
        private MetroTabPanel toolsTabPanel;
        private MetroTabItem readerTabItem;
        private MetroTabItem toolsTabItem;
        private CheckBoxX antenna8CheckBox;
        private CheckBoxX antenna4CheckBox;
        private CheckBoxX antenna6CheckBox;
        private CheckBoxX antenna2CheckBox;
        private CheckBoxX antenna7CheckBox;
        private CheckBoxX antenna3CheckBox;
        private CheckBoxX antenna5CheckBox;
        private CheckBoxX antenna1CheckBox;
        private PanelEx mainPanel;
        private SuperTabControl superTabs;
        private SuperTabControlPanel inventoryPanel;
        private SuperTabItem inventoryTab;
        private SuperTabControlPanel logPanel;
        private SuperTabItem logTab;
        private ImageList iconList;
        private PanelEx leftPanel;
        private ExpandableSplitter leftSplitter;
        private PanelEx rightPanel;
        private CheckBoxX enableAllAntennasBox;
        private FlowLayoutPanel antennaPanel;
        private TextBoxX logTextBox;
        private PanelEx bottomPanel;
        private ToolStrip mainToolStrip;
        private ToolStripButton openToolButton;
        private ToolStripButton clearButton;
        private ToolStripButton clearToolButton;
        private ToolStripSeparator toolSeparator1;
        private ToolStripButton exportToolButton;
        private GroupBox protocolGroup;
        private RadioButton usbRadio;
        private RadioButton tcpRadio;
        private RadioButton serialRadio;
        private GroupBox modeGroup;
        private RadioButton antennaOneRadio;
        private RadioButton antennaTwoRadio;
        private PanelEx panel;
        private ToolStrip readToolStrip;
        private ToolStripButton startToolButton;
        private ToolStripButton stopToolButton;
        private ToolStripButton saveToolButton;
        private ToolStripSeparator toolSeparator2;
        private ToolStripButton printToolButton;
        private ToolStrip inventoryToolStrip;
        private ToolStripButton readWriteToolButton;
        private ToolStripButton eraseToolButton;
        private ToolStripButton lockToolButton;
        private CheckBox soundCheck;
        private CheckBox gpiEventsCheckBox;
        private Panel tagPanel;
        private CheckBox crcCheck;
        private ToolStripSeparator contextSeparator;
        private ContextMenuStrip trayContextMenu;
        private ToolStripMenuItem trayShowMenuItem;
        private ToolStripMenuItem trayHideMenuItem;
        private ToolStripMenuItem trayExitMenuItem;
        private ToolStripMenuItem trayAboutMenuItem;
        private ToolStripButton readTagToolButton;
        private ToolStripButton writeTagToolButton;
        private ButtonX closeButton;
        private ToolStripSeparator toolSeparator3;
        private ToolStripButton zoomInToolButton;
        private ToolStripButton zoomOutToolButton;
        private ToolStripButton refreshToolButton;
        private ToolStripDropDownButton encodingMenu;
        private ToolStripMenuItem optionsFirstMenuItem;
        private ToolStripMenuItem optionsSecondMenuItem;
        private ToolStripMenuItem optionsThirdMenuItem;
        private ToolStripMenuItem optionsFourthMenuItem;
        private ToolStripButton helpToolButton;
        private ToolStripSeparator toolSeparator4;
        private GaugeControl gaugeControl;
        private CheckBoxX antenna9CheckBox;
        private CheckBoxX antenna10CheckBox;
        private CheckBoxX antenna11CheckBox;
        private CheckBoxX antenna12CheckBox;
        private CheckBoxX antenna13CheckBox;
        private CheckBoxX antenna14CheckBox;
        private CheckBoxX antenna15CheckBox;
        private CheckBoxX antenna16CheckBox;
        private ToolStripButton pauseToolButton;
        private ToolStrip filterToolStrip;
        private ToolStripButton filterAddButton;
        private ToolStripButton filterRemoveButton;
        private ToolStripDropDownButton filterDropDownButton;
        private ToolStripMenuItem filterAllMenuItem;
        private ToolStripMenuItem filterEpcMenuItem;
        private ToolStripMenuItem filterTidMenuItem;
        private ToolStripMenuItem filterUserMenuItem;
        private ToolStripMenuItem filterRssiMenuItem;
        private ToolStripMenuItem filterTimeMenuItem;
        private ToolStripMenuItem filterAntennaMenuItem;
        private ToolStripMenuItem filterReadMenuItem;
        private ToolStripMenuItem filterWriteMenuItem;
        private ToolStripMenuItem filterLockMenuItem;
        private ToolStripMenuItem filterKillMenuItem;
        private ToolStripMenuItem filterPassMenuItem;
        private ToolStripMenuItem filterAccessMenuItem;
        private ToolStripMenuItem filterBankMenuItem;
        private ToolStripMenuItem filterMaskMenuItem;
        private ToolStripMenuItem filterActionMenuItem;
        private ToolStripMenuItem filterTargetMenuItem;
        private ToolStripMenuItem filterSessionMenuItem;
        private ToolStripMenuItem filterFlagMenuItem;
        private ToolStripMenuItem filterCrcMenuItem;
        private ToolStripMenuItem filterPcMenuItem;
        private ToolStripMenuItem filterEpcLenMenuItem;
        private ToolStripMenuItem filterBitMenuItem;
        private ToolStripMenuItem filterByteMenuItem;
        private ToolStripMenuItem filterWordMenuItem;
        private ToolStripSeparator filterSeparator;
        private ToolStripButton filterClearToolButton;
        private CheckBoxX filterEnableCheck;
        private TextBoxX timeoutTextBox;
        private ButtonItem numericOkItem;
        private ButtonItem numericCancelItem;
        private CheckBoxX beepCheckBox;
        private ToolStripButton reconnectToolButton;
        private ToolStripButton disconnectAllToolButton;
        private ToolStripMenuItem loadMenuItem;
        private ToolStripButton killButton;
        private ToolStripMenuItem saveAsMenuItem;
        private ButtonItem aboutButtonItem;
        private ToolStripSeparator aboutSeparator;
        private ToolStripButton aboutToolButton;
        private ToolStripButton settingsToolButton;
        private ToolStripButton accessButton;
        private ToolStripSeparator updateSeparator;
        private ToolStripButton logToolButton;
        private ButtonItem exitButtonItem;
        private ToolStripButton eraseButton;
        private ToolStripSeparator exitSeparator;
        private RadioButton ethernetRadio;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripButton blockWriteButton;
        private CheckBoxItem verboseCheckItem;
        private CheckBoxItem quietCheckItem;
        private ToolStripButton fullScreenToolButton;
        private TextBoxX commandTextBox;
        private CheckBoxX clearCheckBox;
        private CheckBoxX antennaSelectAllBox;
        private ToolStripMenuItem languageMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.Label statusLabel;
        private CheckBoxX timeoutCheckBox;
        private CheckBoxItem hexModeCheckItem;
        private DataGridViewPlus tagGrid;
        private ToolStripButton printToolButton2;
        private RadioButton serialPortRadio;
        private CheckBox dualAntennaCheck;
        private CheckBox apiLogCheckBox;
        private ToolStripButton exportButton;
        private ToolStripMenuItem trayRestoreMenuItem;
        private ToolStripMenuItem trayQuitMenuItem;
        private SuperTooltip superTooltip;
        private CheckBoxItem autoConnectCheckItem;
        private CheckBoxItem deviceNotifyCheckItem;
        private RadioButton bluetoothRadio;
        private CheckBoxX chipQiTestCheckBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusReadLabel;
        private ToolStripStatusLabel statusConnLabel;
        private ToolStripStatusLabel connectionStatusLabel;
        private ToolStripMenuItem windowMenuItem;
        private DataGridViewTextBoxColumn epcColumn;
        private DataGridViewTextBoxColumn tidColumn;
        private DataGridViewImageColumn iconColumn;
        private DataGridViewTextBoxColumn rssiColumn;
        private DataGridViewTextBoxColumn antennaColumn;
        private DataGridViewTextBoxColumn readCountColumn;
        private DataGridViewTextBoxColumn timeColumn;
        private DataGridViewTextBoxColumn phaseColumn;
        private DataGridViewTextBoxColumn channelColumn;
        private DataGridViewTextBoxColumn frequencyColumn;
        private DataGridViewTextBoxColumn dataColumn;
        private DataGridViewTextBoxColumn lengthColumn;
        private DataGridViewTextBoxColumn userColumn;
        private DataGridViewTextBoxColumn passwordColumn;
        private DataGridViewTextBoxColumn killColumn;
        private DataGridViewTextBoxColumn lockColumn;
        private DataGridViewTextBoxColumn bankColumn;
        private DataGridViewTextBoxColumn offsetColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn timestampColumn;
        private DataGridViewTextBoxColumn readerColumn;
        private DataGridViewTextBoxColumn portColumn;
        private DataGridViewTextBoxColumn modeColumn;
        private DataGridViewTextBoxColumn flagColumn;
        private DataGridViewTextBoxColumn sessionColumn;
        private DataGridViewTextBoxColumn targetColumn;
        private DataGridViewTextBoxColumn actionColumn;
        private DataGridViewTextBoxColumn maskColumn;
        private DataGridViewTextBoxColumn patternColumn;
        private DataGridViewTextBoxColumn crcColumn;
        private DataGridViewTextBoxColumn pcColumn;
        private DataGridViewTextBoxColumn bitColumn;
        private DataGridViewTextBoxColumn byteColumn;
        private DataGridViewTextBoxColumn wordColumn;
        private DataGridViewTextBoxColumn noteColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private DataGridViewTextBoxColumn extraColumn;
        private DataGridViewTextBoxColumn remarkColumn;

        #endregion Private Fields

        /// <summary>
        /// 自动连接USB读写器
        /// </summary>
        private void tryAutoConnectUsb()
        {
            // Only the first entry of the USB HID list is considered. Any exception along the way
            // is caught and discarded, so the method stops at whatever step failed.
            try
            {
                List<string> devs = GClient.GetUsbHidList();
                // With an empty device list nothing changes, and an existing connection is left as
                // it is.
                if (devs.Count > 0)
                {
                    if (clientConn != null)
                    {
                        // string.Equals here is an ordinal, case-sensitive comparison. When the
                        // first device is already the connected one, the method returns without
                        // reconnecting, so repeated device-change messages do not reopen the same
                        // reader.
                        if (clientConn.Name.Equals(devs[0]))
                        {
                            return;
                        }
                        // The old connection is unsubscribed and closed before a new client is
                        // created, so the form never holds two open connections at once.
                        CloseConn();
                    }
                    GClient client = new GClient();
                    eConnectionAttemptEventStatusType status;
                    // clientConn is replaced only when OpenUsbHid returns true, using a 3000 ms
                    // timeout.
                    if (client.OpenUsbHid(devs[0], IntPtr.Zero, 3000, out status))
                    {
                        clientConn = client;
                    }
                    // Same version handshake as GetClient. A nonzero RtCode asks the user to
                    // confirm. Pressing OK keeps the connection but skips the antenna refresh, and
                    // any other answer closes it.
                    MsgAppGetBaseVersion msg = new MsgAppGetBaseVersion();
                    this.clientConn.SendSynMsgRetry(msg, 2000, 3);
                    if (msg.RtCode != 0)
                    {
                        if (DialogResult.OK != Confirm(RCL.Val("不兼容的读写器版本，为兼容此版本，请到'配置'下的'兼容性'进行启用操作！")))
                        {
                            CloseConn();
                            return;
                        }
                    }
                    else
                    {
                        // Antenna availability is refreshed only when the version query returned
                        // zero. The handler is called directly with null sender and arguments.
                        RefreshAntennaAvailability(null, null);
                    }
                    // The subscription made here is undone by CancelSubscribe in CloseConn, which
                    // runs before the client is closed.
                    Subscribe();
                    Echo(new InvokeData(eDisplayType.IsOnline, true));
                    EnableButton(eReaderState.Connected);
                    ShowTip(RCL.Val("已连接"), 2000);
                }
            }
            catch { }
        }

        /// <summary>
        /// 创建连接
        /// </summary>
        public void GetClient(eConnectType connType)
        {

            // The current connection is closed before the dialog opens, so cancelling the dialog
            // leaves the form disconnected rather than keeping the old reader.
            CloseConn();

            // The dialog receives this form. Because CloseConn has just set clientConn to null, a
            // non-null value after the dialog returns comes from outside this method.
            FrmCreateClient fmc = new FrmCreateClient(this, connType);
            DialogResult ret = fmc.ShowDialog();
            // An OK result with clientConn still null shows the failure tip. Cancel and every
            // other result show the same tip.
            if (DialogResult.OK == ret)
            {
                if (clientConn != null)
                {
                    MsgAppGetBaseVersion msg = new MsgAppGetBaseVersion();
                    // The version query passes a 2000 timeout and 3 attempts. A nonzero RtCode
                    // means the reader did not answer the query with success.
                    this.clientConn.SendSynMsgRetry(msg, 2000, 3);
                    if (msg.RtCode != 0)
                    {
                        if (DialogResult.OK != Confirm(RCL.Val("不兼容的读写器版本，为兼容此版本，请到'配置'下的'兼容性'进行启用操作！")))
                        {
                            CloseConn();
                            return;
                        }
                    }
                    else
                    {
                        RefreshAntennaAvailability(null, null);
                    }

                    // Subscribe, the online echo and the connected button state happen only when
                    // the version check passed or the user confirmed. A declined confirmation
                    // returns earlier through CloseConn.
                    Subscribe();
                    Echo(new InvokeData(eDisplayType.IsOnline, true));
                    EnableButton(eReaderState.Connected);

                    ShowTip(RCL.Val("已连接"), 2000);
                }
                else
                {
                    ShowTip(RCL.Val("创建链接失败"), 2000);
                }
            }
            else if (DialogResult.Cancel == ret)
            {
                ShowTip(RCL.Val("创建链接失败"), 2000);
            }
            else
            {
                ShowTip(RCL.Val("创建链接失败"), 2000);
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void CloseConn()
        {
            // Acts only when a connection exists, so calling it while disconnected is a no-op. An
            // exception at any step stops the remaining steps and is discarded.
            try
            {
                if (clientConn != null)
                {
                    // Events are cancelled before the client is closed, so no subscribed callback
                    // is left attached to a closed connection.
                    CancelSubscribe();
                    clientConn.Close();
                    // Setting the field to null is what makes later calls no-ops, and it is what
                    // GetClient relies on when it checks clientConn after its dialog.
                    clientConn = null;
                    Echo(new InvokeData(eDisplayType.IsOnline, false));
                    // The UI switches to the disconnected button set and offline display only
                    // after the client has been closed and released.
                    EnableButton(eReaderState.Disconnected);
                }
            }
            catch { }
        }

        #endregion Private Methods
    }
}

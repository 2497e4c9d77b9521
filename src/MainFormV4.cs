/*
 * Main window of the reader demo, built on the DotNetBar Metro form and holding the reader,
 * logging, counter and grid state plus the designer-created controls. The parameterless
 * constructor builds the controls, switches the form to buffered painting and attaches a
 * digit-only key filter to one text box; the splash overload runs all of that first and then keeps
 * its splash form. WndProc drops background-erase messages and, while autoConnectEnabled is set,
 * answers device-change notices by calling ConnectUsbDevice. The connect-type click handlers each
 * pass a fixed eConnectType to GetClient. ShowTcpServerDialog creates one GServer on first use,
 * subscribes OnClientConnected to it once and hands that same server to a modal dialog every time.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo
{
    public partial class MainFormV4 : MetroAppForm
    {
        /// <summary>
        /// Only the splash-screen constructor assigns this, so it stays null when the form is built
        /// with the parameterless constructor and any reader must allow for that.
        /// </summary>
        private SplashScreenForm splashForm;
        /// <summary>
        /// Public static but not const or readonly, so any code can replace this display text at
        /// run time.
        /// </summary>
        public static string NO_SUPPORT = "Not supported";
        /// <summary>
        /// Null until ShowTcpServerDialog first runs; after that the same instance is reused for
        /// every later opening of the server dialog.
        /// </summary>
        public GServer serverConn;
        public GClient clientConn;
        private string LicenseKey = "";
        private string SecondaryCipher = "";
        /// <summary>
        /// WndProc tests this before reacting to device-change messages, so USB auto-connect stays
        /// off until something sets it to true.
        /// </summary>
        private bool autoConnectEnabled = false;
        private bool autoReconnect = true;
        /// <summary>
        /// Starts as Disconnected.
        /// </summary>
        private eReaderState readerState = eReaderState.Disconnected;
        /// <summary>
        /// Public map from a string key to a grid row, starting empty; Dictionary is not safe for
        /// concurrent writers, so any threads that share it must agree on a common lock.
        /// </summary>
        public Dictionary<string, DataGridViewRow> dicTagViewRow = new Dictionary<string, DataGridViewRow>();
        /// <summary>
        /// A plain object with no data, so it can only serve as a lock target by identity.
        /// </summary>
        private object dataLock = new object();
        private bool isReadingEnabled = true;
        /// <summary>
        /// No initializer, so this starts at the enum's zero value.
        /// </summary>
        private eEncoding tagEncoding;
        public string lastInventoryMsg = "";
        private bool verboseLogging = true;
        public int inventoryTlTagType;
        private int defaultFontSize = 12;
        private DevComponents.DotNetBar.Metro.MetroShell metroShell;
        private DevComponents.DotNetBar.Metro.MetroTabPanel mainTabPanel;
        private DevComponents.DotNetBar.Metro.MetroAppButton appButton;
        private DevComponents.DotNetBar.Metro.MetroTabItem inventoryTab;
        private StyleManager styleManager;
        private IContainer components;

        /// <summary>
        /// The counter fields start at zero and stopped.
        /// </summary>
        private bool counterRunning = false;
        private int totalReadCount = 0;
        private int uniqueTagCount = 0;
        private int errorCount = 0;
        /// <summary>
        /// Filled from entry 52 of the message resource table; instance field initializers run
        /// before any constructor body, so this lookup happens before InitializeComponent.
        /// </summary>
        private string counterStatus = ResourceStrings.Messages.GetString(52);
        private bool blinkLoopRunning = false;
        private bool blinkEnabled = true;
        private object blinkLock = new object();
        private bool waitLoopRunning = false;
        private int waitTimeout = 0;
        /// <summary>
        /// Separate object instances, so a lock or wait on one of these never blocks or wakes code
        /// that uses the other.
        /// </summary>
        private object stopSignal = new object();
        private object stopTimeoutSignal = new object();
        private bool clearLoopRunning = false;
        private int clearTimeout = 0;
        private object clearSignal = new object();
        /// <summary>
        /// Flag values for PlaySound's fdwSound argument, combined with bitwise OR: 131072 | 1 =
        /// 131073 makes PlaySound treat the string as a file path and return without waiting for
        /// playback to end.
        /// </summary>
        public const int SND_FILENAME = 131072;
        public const int SND_ASYNC = 1;
        private object soundSignal = new object();
        /// <summary>
        /// The only loop flag here that starts true; the others start false.
        /// </summary>
        private bool soundLoopRunning = true;
        /// <summary>
        /// Initialized from entry 72 of the message resource table, and logFilePath below from
        /// entry 102.
        /// </summary>
        private string portText = ResourceStrings.Messages.GetString(72);
        private AppHost.ClipboardService activeReader;
        private string logFilePath = ResourceStrings.Messages.GetString(102);
        private AppHost.ClipboardService logWriter;
        /// <summary>
        /// Public queue of log lines; Queue&lt;T&gt; is not safe for concurrent use, so producers
        /// and consumers on different threads need to share a lock.
        /// </summary>
        public Queue<string> queueLog = new Queue<string>();
        private object logLock = new object();
        private bool logLoopRunning = false;
        /// <summary>
        /// Two-level lookup: an int key picks an inner map from string to TagRow. Both levels start
        /// empty, so an inner dictionary has to be created before the first row for that index is
        /// added.
        /// </summary>
        private Dictionary<int, Dictionary<string, TagRow>> tagRowsByIndex = new Dictionary<int, Dictionary<string, TagRow>>();
        private Queue<string> pendingMessages = new Queue<string>();
        private bool apiLogRunning;
        /// <summary>
        /// Upper bound of 100000, kept as a plain int field.
        /// </summary>
        private int maxLogLength = 100000;
        private string apiLogBuffer = "";
        private int apiLogCount;
        /// <summary>
        /// 5000 ms, that is five seconds.
        /// </summary>
        private int connectTimeoutMs = 5000;
        /// <summary>
        /// No initializer, so this starts at 0.
        /// </summary>
        private int antennaPower;
        private DevComponents.DotNetBar.ButtonItem connectButton;
        private DevComponents.DotNetBar.ButtonItem disconnectButton;
        private DevComponents.DotNetBar.ButtonItem startButton;
        private DevComponents.DotNetBar.ButtonItem stopButton;
        private DevComponents.DotNetBar.ButtonItem clearButton;
        private DevComponents.DotNetBar.ButtonItem exportButton;
        private DevComponents.DotNetBar.ButtonItem helpButton;
        private DevComponents.DotNetBar.ButtonItem aboutButton;
        private DevComponents.DotNetBar.ButtonItem exitButton;
        private DevComponents.DotNetBar.Metro.MetroTabPanel readerTabPanel;
        private DevComponents.DotNetBar.Metro.MetroTabPanel settingsTabPanel;
        private DevComponents.DotNetBar.Metro.MetroTabPanel configTabPanel;
        private DevComponents.DotNetBar.Metro.MetroTabItem readerTab;
        private DevComponents.DotNetBar.Metro.MetroTabItem settingsTab;
        private DevComponents.DotNetBar.Metro.MetroTabItem configTab;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna8CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna4CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna6CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna2CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna7CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna3CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna5CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna1CheckBox;
        private DevComponents.DotNetBar.PanelEx buttonPanel;
        private DevComponents.DotNetBar.SuperTabControl mainTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelOne;
        private DevComponents.DotNetBar.SuperTabItem tabItemOne;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelTwo;
        private DevComponents.DotNetBar.SuperTabItem tabItemTwo;
        private ImageList iconList;
        private DevComponents.DotNetBar.PanelEx leftPanel;
        private DevComponents.DotNetBar.ExpandableSplitter leftSplitter;
        private DevComponents.DotNetBar.PanelEx filterPanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX filterCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX filterTextBox;
        private DevComponents.DotNetBar.PanelEx toolPanel;
        private ToolStrip mainToolStrip;
        private ToolStripButton openButton;
        private ToolStripButton saveButton;
        private ToolStripButton extraToolButton;
        private ToolStripSeparator toolSeparatorOne;
        private ToolStripButton refreshButton;
        private GroupBox protocolGroup;
        private RadioButton protocolRadioOne;
        private RadioButton protocolRadioTwo;
        private RadioButton protocolRadioThree;
        private GroupBox modeGroup;
        private RadioButton modeRadioSingle;
        private RadioButton modeRadioMulti;
        private DevComponents.DotNetBar.PanelEx contentPanel;
        private ToolStrip secondaryToolStrip;
        private ToolStripButton newButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator secondaryToolSeparator;
        private ToolStripButton searchButton;
        private ToolStrip thirdToolStrip;
        private ToolStripButton cutButton;
        private ToolStripButton pasteButton;
        private ToolStripButton undoButton;
        private CheckBox autoScrollCheck;
        private CheckBox gpiLogCheckBox;
        private Panel contentPanel2;
        private CheckBox extraOptionCheck;
        private ToolStripSeparator thirdToolSeparator;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripButton redoButton;
        private ToolStripButton sortButton;
        private ButtonX applyButton;
        private ToolStripSeparator fourthToolSeparator;
        private ToolStripButton zoomInButton;
        private ToolStripButton zoomOutButton;
        private ToolStripButton fitButton;
        private ToolStripDropDownButton viewDropDown;
        private ToolStripMenuItem viewListMenuItem;
        private ToolStripMenuItem viewGridMenuItem;
        private ToolStripMenuItem viewDetailMenuItem;
        private ToolStripMenuItem viewIconMenuItem;
        private ToolStripButton exportToolButton;
        private ToolStripSeparator fifthToolSeparator;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna9CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna10CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna11CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna12CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna13CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna14CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna15CheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX antenna16CheckBox;
        private ToolStripButton logButton;
        private ToolStrip statusToolStrip;
        private ToolStripButton readButton;
        private ToolStripButton writeButton;
        private ToolStripDropDownButton moreDropDown;
        private ToolStripMenuItem moreItem01;
        private ToolStripMenuItem moreItem02;
        private ToolStripMenuItem moreItem03;
        private ToolStripMenuItem moreItem04;
        private ToolStripMenuItem moreItem05;
        private ToolStripMenuItem moreItem06;
        private ToolStripMenuItem moreItem07;
        private ToolStripMenuItem moreItem08;
        private ToolStripMenuItem moreItem09;
        private ToolStripMenuItem moreItem10;
        private ToolStripMenuItem moreItem11;
        private ToolStripMenuItem moreItem12;
        private ToolStripMenuItem moreItem13;
        private ToolStripMenuItem moreItem14;
        private ToolStripMenuItem moreItem15;
        private ToolStripMenuItem moreItem16;
        private ToolStripMenuItem moreItem17;
        private ToolStripMenuItem moreItem18;
        private ToolStripMenuItem moreItem19;
        private ToolStripMenuItem moreItem20;
        private ToolStripMenuItem moreItem21;
        private ToolStripMenuItem moreItem22;
        private ToolStripMenuItem moreItem23;
        private ToolStripMenuItem moreItem24;
        private ToolStripMenuItem moreItem25;
        private ToolStripSeparator moreToolSeparator;
        private ToolStripButton clearLogButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX stopOnTimeoutCheck;
        private DevComponents.DotNetBar.Controls.TextBoxX numericTextBox;
        private DevComponents.DotNetBar.ButtonItem powerButton;
        private DevComponents.DotNetBar.ButtonItem configButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX soundCheck;
        private ToolStripButton scanButton;
        private ToolStripButton stopScanButton;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripButton antennaButton;
        private ToolStripMenuItem antennaSubMenuItem;
        private ButtonItem sessionButton;
        private ToolStripSeparator sixthToolSeparator;
        private ToolStripButton filterToolButton;
        private ToolStripButton pageToolButton;
        private ToolStripButton reportToolButton;
        private ToolStripSeparator seventhToolSeparator;
        private ToolStripButton debugToolButton;
        private ButtonItem regionButton;
        private ToolStripButton profileToolButton;
        private ToolStripSeparator eighthToolSeparator;
        private RadioButton optionRadioOne;
        private ToolStripMenuItem optionMenuItem;
        private ToolStripButton optionToolButton;
        private CheckBoxItem optionCheckItemOne;
        private CheckBoxItem optionCheckItemTwo;
        private ToolStripButton exportMenuButton;
        private DevComponents.DotNetBar.Controls.TextBoxX intervalTextBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX clearCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck20;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private Label intervalLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck21;
        private CheckBoxItem optionCheckItemThree;
        private DataGridViewPlus dataGrid;
        private ToolStripButton refreshToolButton;
        private RadioButton optionRadioTwo;
        private CheckBox optionCheck22;
        private CheckBox antChangeLogCheckBox;
        private ToolStripButton lockToolButton;
        private ToolStripMenuItem windowMenuItem;
        private ToolStripMenuItem languageMenuItem;
        private SuperTooltip superTooltip;
        private CheckBoxItem optionCheckItemFour;
        private CheckBoxItem autoConnectItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabelOne;
        private ToolStripStatusLabel statusLabelTwo;
        private ToolStripStatusLabel statusLabelThree;
        private DevComponents.Instrumentation.GaugeControl gauge;
        private RadioButton optionRadioThree;
        private CheckBox logCheck;
        private Panel bankPanel;
        private DevComponents.DotNetBar.Controls.PageSlider pageSlider;
        private DevComponents.DotNetBar.Controls.PageSliderPage firstPage;
        private DevComponents.DotNetBar.Controls.PageSliderPage secondPage;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck25;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck26;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck27;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck28;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck29;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck30;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck31;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck32;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck33;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck34;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck35;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck36;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck37;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck38;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck39;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck40;
        private ToolStripMenuItem languageItem01;
        private ToolStripMenuItem languageItem02;
        private ToolStripMenuItem languageItem03;
        private ToolStripMenuItem languageItem04;
        private ToolStripMenuItem languageItem05;
        private ToolStripMenuItem languageItem06;
        private ToolStripMenuItem languageItem07;
        private ToolStripMenuItem languageItem08;
        private ToolStripMenuItem languageItem09;
        private ToolStripMenuItem languageItem10;
        private ToolStripMenuItem languageItem11;
        private ToolStripMenuItem languageItem12;
        private ToolStripMenuItem languageItem13;
        private ToolStripMenuItem languageItem14;
        private ToolStripMenuItem languageItem15;
        private ToolStripMenuItem languageItem16;
        private DataGridViewTextBoxColumn tagGridColumn01;
        private DataGridViewTextBoxColumn tagGridColumn02;
        private DataGridViewImageColumn tagGridImageColumn;
        private DataGridViewTextBoxColumn tagGridColumn03;
        private DataGridViewTextBoxColumn tagGridColumn04;
        private DataGridViewTextBoxColumn tagGridColumn05;
        private DataGridViewTextBoxColumn tagGridColumn06;
        private DataGridViewTextBoxColumn tagGridColumn07;
        private DataGridViewTextBoxColumn tagGridColumn08;
        private DataGridViewTextBoxColumn tagGridColumn09;
        private DataGridViewTextBoxColumn tagGridColumn10;
        private DataGridViewTextBoxColumn tagGridColumn11;
        private DataGridViewTextBoxColumn tagGridColumn12;
        private DataGridViewTextBoxColumn tagGridColumn13;
        private DataGridViewTextBoxColumn tagGridColumn14;
        private DataGridViewTextBoxColumn tagGridColumn15;
        private DataGridViewTextBoxColumn tagGridColumn16;
        private DataGridViewTextBoxColumn tagGridColumn17;
        private DataGridViewTextBoxColumn tagGridColumn18;
        private DataGridViewTextBoxColumn tagGridColumn19;
        private DataGridViewTextBoxColumn tagGridColumn20;
        private DataGridViewTextBoxColumn tagGridColumn21;
        private DataGridViewTextBoxColumn tagGridColumn22;
        private DataGridViewTextBoxColumn tagGridColumn23;
        private DataGridViewTextBoxColumn tagGridColumn24;
        private DataGridViewTextBoxColumn tagGridColumn25;
        private DataGridViewTextBoxColumn tagGridColumn26;
        private DataGridViewTextBoxColumn tagGridColumn27;
        private DataGridViewTextBoxColumn tagGridColumn28;
        private DataGridViewTextBoxColumn tagGridColumn29;
        private DataGridViewTextBoxColumn tagGridColumn30;
        private DataGridViewTextBoxColumn tagGridColumn31;
        private DataGridViewTextBoxColumn tagGridColumn32;
        private DataGridViewTextBoxColumn tagGridColumn33;
        private DataGridViewTextBoxColumn tagGridColumn34;
        private DataGridViewTextBoxColumn tagGridColumn35;
        private DataGridViewTextBoxColumn tagGridColumn36;
        private DataGridViewTextBoxColumn tagGridColumn37;
        private DataGridViewTextBoxColumn tagGridColumn38;
        private DataGridViewTextBoxColumn tagGridColumn39;
        private DataGridViewTextBoxColumn tagGridColumn40;
        private DataGridViewTextBoxColumn tagGridColumn41;
        private DataGridViewTextBoxColumn tagGridColumn42;
        private DataGridViewTextBoxColumn tagGridColumn43;
        private DataGridViewTextBoxColumn tagGridColumn44;
        private DataGridViewTextBoxColumn tagGridColumn45;
        private DataGridViewTextBoxColumn tagGridColumn46;
        private DataGridViewTextBoxColumn tagGridColumn47;
        private DataGridViewTextBoxColumn tagGridColumn48;
        private DataGridViewTextBoxColumn tagGridColumn49;
        private DataGridViewTextBoxColumn tagGridColumn50;
        private DataGridViewTextBoxColumn tagGridColumn51;
        private DataGridViewTextBoxColumn tagGridColumn52;
        private DataGridViewTextBoxColumn tagGridColumn53;

        /// <summary>
        /// Default construction path; the splash overload chains here, so every form instance goes
        /// through these steps.
        /// </summary>
        public MainFormV4()
        {
            // Must run first: the lines below dereference statusStrip and numericTextBox, which
            // this call creates, and moving it later would throw NullReferenceException.
            this.InitializeComponent();
            // UserPaint and AllPaintingInWmPaint together with DoubleBuffer make the form paint
            // into an off-screen buffer in one pass without a separate erase, which cuts flicker;
            // WndProc also swallows the erase message.
            this.DoubleBuffered = true;
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            // This is a static setting, so it affects every control in the process, not just this
            // form; with it false, touching a control from a non-UI thread no longer raises the
            // debugger's InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Opaque color made from RGB components 43, 86, 154, with alpha defaulting to 255.
            this.statusStrip.BackColor = Color.FromArgb(0x2b, 0x56, 0x9a);
            // The handler is attached once per construction, after the text box exists; attaching
            // it again would run the filter twice per key.
            this.numericTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
        }

        /// <summary>
        /// The attribute stops the JIT from inlining, so the method keeps its own frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainFormV4(SplashScreenForm srcForm)
            : this()
        {
            this.splashForm = srcForm;
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, bool wParam, int lParam);


        /// <summary>
        /// Frequency in hertz and duration in milliseconds; Beep returns only after the tone ends,
        /// so a call on the UI thread freezes the window for that long.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int Beep(int dwFreq, int dwDuration);
        /// <summary>
        /// fdwSound takes the SND_ flags above; hmod is only used when playing from a resource, so
        /// IntPtr.Zero serves for file playback.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(string pszSound, IntPtr hmod, int fdwSound);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Any exception from ConnectUsbDevice or base.WndProc is discarded here; if
            // ConnectUsbDevice throws, base.WndProc is skipped for that message.
            try
            {
                // 0x14 is WM_ERASEBKGND; returning without calling base means the background is
                // never erased, which fits the AllPaintingInWmPaint style set in the constructor.
                if (m.Msg == 0x14)
                {
                    return;
                }
                // 0x219 is WM_DEVICECHANGE; these notices are ignored entirely unless
                // autoConnectEnabled is true.
                if ((m.Msg == 0x219) && this.autoConnectEnabled)
                {
                    // wParam carries the device event code; only the two codes below trigger a
                    // connect, and all others, such as removal, just go on to default handling.
                    switch (m.WParam.ToInt32())
                    {
                        // 0x8000 is DBT_DEVICEARRIVAL and 7 is DBT_DEVNODES_CHANGED; if the system
                        // sends both for one plug-in, ConnectUsbDevice runs once for each.
                        case 0x8000:
                        case 7:
                            // Runs synchronously inside message handling, so the UI does not
                            // respond until it returns; after that the message still reaches
                            // base.WndProc.
                            this.ConnectUsbDevice();
                            break;
                    }
                }
                base.WndProc(ref m);
            }
            catch
            {
            }
        }
        /// <summary>
        /// This handler and the three after it differ only in the eConnectType they pass:
        /// TcpClient, Serial, Usb and Socket in that order. GetClient does the rest of the work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectTypeZeroClick(object c, EventArgs e)
        {
            // Requests a TCP client connection.
            this.GetClient(eConnectType.TcpClient);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectTypeOneClick(object c, EventArgs e)
        {
            // Requests a serial-port connection.
            this.GetClient(eConnectType.Serial);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectTypeTwoClick(object c, EventArgs e)
        {
            // Requests a USB connection; the device-change path in WndProc calls ConnectUsbDevice
            // instead.
            this.GetClient(eConnectType.Usb);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectTypeThreeClick(object c, EventArgs e)
        {
            // Requests a socket connection.
            this.GetClient(eConnectType.Socket);
        }

        /// <summary>
        /// Opens the TCP server dialog, creating the shared server on first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTcpServerDialog(object c, EventArgs e)
        {
            // The null check creates the server and adds the connect handler only once; without
            // it, each opening would add another subscription and OnClientConnected would fire
            // several times per client.
            if (this.serverConn == null)
            {
                this.serverConn = new GServer();
                // Delegate.Combine does the same as +=; combining with a null delegate returns the
                // new one alone, so the first subscription works while the event field is still
                // empty.
                GServer server = this.serverConn;
                // The cast is required because Delegate.Combine returns the base Delegate type.
                server.OnGClientConnected = (delegateGClientConnected)Delegate.Combine(server.OnGClientConnected, new delegateGClientConnected(this.OnClientConnected));
            }
            // ShowDialog blocks until the dialog closes; because the dialog gets the stored
            // serverConn, server state and the subscription outlast the dialog and carry over to
            // the next opening.
            new FrmTcpServer(this.serverConn).ShowDialog();
        }
    }
}

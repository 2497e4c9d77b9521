/*
 * A tabbed settings dialog built on FrmBaseDialog that keeps a reader client connection, a list of
 * chart point items and a large set of DotNetBar and Windows Forms controls spread over several
 * tab panels. Construction has two steps: InitializeComponent creates the controls, and then one
 * shared KeyPress handler is attached to six text boxes. The overload that takes a client chains
 * to the parameterless constructor and stores the connection only after those steps finish. A
 * refresh click calls RefreshAll, which runs LoadRadioSettings and then FillOptionItems. The
 * form-load handler has an empty body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DrataVel.Reader.Api.DAL;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog
    {
        /// <summary>
        /// The field initializer runs before any constructor body, so this list exists and is empty
        /// before InitializeComponent runs. It is never null unless some member later assigns null
        /// to it. PointItem comes from the DotNetBar charts namespace imported above.
        /// </summary>
        private List<PointItem> points = new List<PointItem>();
        /// <summary>
        /// This is public, so callers can read it or replace it. It stays null when the
        /// parameterless constructor is used, and the overload sets it only after this() has
        /// returned. Code reached during InitializeComponent or the KeyPress wiring therefore sees
        /// null, and any later use must allow for the case where no client was ever supplied.
        /// </summary>
        public DrataVel.Reader.Api.DAL.GClient clientConn;

        private IContainer components2;
        /// <summary>
        /// In DotNetBar, a SuperTabItem is the clickable tab header and a SuperTabControlPanel
        /// holds that tab's contents. The main, second, third and later tab fields below follow
        /// that header-plus-panel layout inside this control.
        /// </summary>
        private SuperTabControl mainTabControl;
        private SuperTabControlPanel mainTabPanel;
        private SuperTabItem mainTabItem;
        private GroupBox readerGroup;
        private GroupBox antennaGroup;
        private GroupBox protocolGroup;
        private GroupBox regionGroup;
        private GroupBox powerGroup;
        /// <summary>
        /// These four ComboBoxEx fields sit next to the reader, antenna, protocol and region group
        /// boxes declared just above. Any items or selection they hold are set wherever they are
        /// populated, not in the constructor.
        /// </summary>
        private ComboBoxEx readerComboBox;
        private ComboBoxEx antennaComboBox;
        private ComboBoxEx protocolComboBox;
        private ComboBoxEx regionComboBox;
        private LabelX readerLabel;
        private LabelX antennaLabel;
        private LabelX protocolLabel;
        private LabelX regionLabel;
        private ButtonX saveButton;
        private ButtonX cancelButton;
        private CheckBoxX autoReadCheckBox;
        private CheckBoxX beepCheckBox;
        private CheckBoxX filterCheckBox;
        private CheckBoxX dualTagCheckBox;
        private CheckBoxX rssiCheckBox;
        private CheckBoxX inventoryCheckBox;
        private CheckBoxX sessionCheckBox;
        private CheckBoxX antennaCheckBox;
        /// <summary>
        /// The baud-rate and port selectors sit beside the connect and disconnect buttons. The
        /// shown code does not read them: the connection object reaches this form only through the
        /// constructor overload or the public field.
        /// </summary>
        private ComboBoxEx baudRateComboBox;
        private ComboBoxEx portComboBox;
        private ButtonX connectButton;
        private ButtonX disconnectButton;
        private ComboBoxEx sessionComboBox;
        private ComboBoxEx targetComboBox;
        private ComboBoxEx modeComboBox;
        private ComboBoxEx stateComboBox;
        private ComboBoxEx searchComboBox;
        private ComboBoxEx timeComboBox;
        private SuperTabControlPanel secondTabPanel;
        private SuperTabItem secondTabItem;
        private ComboBoxEx bankComboBox;
        private ButtonX readButton;
        private ButtonX writeButton;
        private ComboBoxEx epcComboBox;
        /// <summary>
        /// This is one of the six text boxes that the constructor subscribes to
        /// Only_Number_KeyPress. If you replace it with a control that has no KeyPress event, or
        /// rename it, you must change that wiring too.
        /// </summary>
        private TextBoxX startAddressTextBox;
        private LabelX startAddressLabel;
        private LabelX lengthLabel;
        private ButtonX lockButton;
        private ButtonX killButton;
        /// <summary>
        /// This length box also receives the shared Only_Number_KeyPress subscription in the
        /// constructor.
        /// </summary>
        private TextBoxX lengthTextBox;
        private LabelX dataLabel;
        /// <summary>
        /// The data box is subscribed to the same Only_Number_KeyPress handler as the address and
        /// length boxes. Whatever key rule that handler applies therefore affects this field in
        /// exactly the same way.
        /// </summary>
        private TextBoxX dataTextBox;
        private ButtonX eraseButton;
        private ButtonX passwordButton;
        private LabelX passwordLabel;
        private LabelX bankLabel;
        private ListBox tagListBox;
        private GroupBox logGroup;
        private TextBox logTextBox;
        private ComboBoxEx lockComboBox;
        private ComboBoxEx accessComboBox;
        private ButtonX blockWriteButton;
        private ButtonX blockEraseButton;
        private ButtonX blockLockButton;
        private LabelX wordCountLabel;
        private LabelX offsetLabel;
        private ButtonX getParamButton;
        private ButtonX setParamButton;
        private ButtonX refreshButton;
        private SuperTabControlPanel thirdTabPanel;
        private SuperTabItem thirdTabItem;
        private ComboBoxEx frequencyComboBox;
        private ComboBoxEx channelComboBox;
        private ComboBoxEx powerComboBox;
        private ComboBoxEx dwellComboBox;
        private ComboBoxEx hopComboBox;
        private ComboBoxEx hopTableComboBox;
        private ComboBoxEx scanComboBox;
        private ComboBoxEx filterModeComboBox;
        private CheckBoxX hopEnableCheckBox;
        private CheckBoxX lbtCheckBox;
        private CheckBoxX agcCheckBox;
        private CheckBoxX noiseCheckBox;
        private CheckBoxX fastIdCheckBox;
        private CheckBoxX tagFocusCheckBox;
        private CheckBoxX qualityCheckBox;
        private CheckBoxX tempCheckBox;
        private Panel optionsPanel;
        private CheckBoxX continuousCheckBox;
        private ComboBoxEx ledComboBox;
        private SuperTabControlPanel fourthTabPanel;
        private Panel treePanel;
        private TreeView deviceTree;
        private Panel detailPanel;
        private GroupBox detailGroup;
        private LabelX detailLabel;
        /// <summary>
        /// The detail text box is the fourth of the six controls that the constructor wires to
        /// Only_Number_KeyPress.
        /// </summary>
        private TextBoxX detailTextBox;
        private ComboBoxEx detailComboBox;
        /// <summary>
        /// ComboItem is the DotNetBar entry type held by a ComboBoxEx. The numbered option fields
        /// that follow each refer to a single entry object, so designer code can add them to their
        /// combo box and set their text one at a time.
        /// </summary>
        private ComboItem detailOption1;
        private ComboItem detailOption2;
        private ComboItem detailOption3;
        private ComboItem detailOption4;
        private LabelX scanLabel;
        private ComboBoxEx scanModeComboBox;
        private ComboItem scanModeOption1;
        private ComboItem scanModeOption2;
        private LabelX scanModeLabel;
        private ButtonX scanStartButton;
        private ButtonX scanStopButton;
        private ComboBoxEx exportComboBox;
        private ComboItem exportOption1;
        private ComboItem exportOption2;
        private LabelX exportLabel;
        private GroupBox exportGroup;
        private ButtonX exportButton;
        private TextBoxX exportPathTextBox;
        private TextBoxX exportNameTextBox;
        private LabelX exportPathLabel;
        private ButtonX browseButton;
        private LabelX exportNameLabel;
        private LabelX exportFormatLabel;
        private LabelX exportNoteLabel;
        private SuperTabControlPanel fifthTabPanel;
        private SuperTabItem fifthTabItem;
        private GroupBox userGroup;
        private ButtonX addUserButton;
        private ButtonX deleteUserButton;
        private LabelX userNameLabel;
        private LabelX userLevelLabel;
        private ComboBoxEx userLevelComboBox;
        private ComboBoxEx userNameComboBox;
        private LabelX userPasswordLabel;
        private ComboBoxEx userPasswordComboBox;
        private ComboItem userLevelOption1;
        private ComboItem userLevelOption2;
        private ComboItem userLevelOption3;
        private ComboItem userLevelOption4;
        private ComboItem userPasswordOption1;
        private ComboItem userPasswordOption2;
        private ComboItem userPasswordOption3;
        private ComboItem userPasswordOption4;
        private ComboItem userPasswordOption5;
        private ComboBoxEx mapComboBox;
        private ComboItem mapOption1;
        private ComboItem mapOption2;
        private ComboBoxEx mapSourceComboBox;
        private ComboItem mapSourceOption1;
        private ComboItem mapSourceOption2;
        private ComboItem mapSourceOption3;
        private ComboItem mapSourceOption4;
        private ComboItem mapSourceOption5;
        private ComboItem mapSourceOption6;
        private ComboItem mapSourceOption7;
        private ComboItem mapSourceOption8;
        private LabelX mapLabel;
        private ComboBoxEx mapTypeComboBox;
        private ComboItem mapTypeOption1;
        private ComboItem mapTypeOption2;
        private ComboItem mapTypeOption3;
        private ComboItem mapTypeOption4;
        private LabelX mapTypeLabel;
        private LabelX mapSourceLabel;
        /// <summary>
        /// The map X and Y boxes are the last two controls that the constructor subscribes to
        /// Only_Number_KeyPress. The Y box is wired before the X box, but that order does not
        /// matter for separate controls.
        /// </summary>
        private TextBoxX mapXTextBox;
        private TextBoxX mapYTextBox;
        private SuperTabControlPanel sixthTabPanel;
        private SuperTabItem sixthTabItem;
        private GroupBox mapGroup;
        private GroupBox mapOptionsGroup;
        private CheckBoxX mapShowCheckBox;
        private CheckBoxX mapGridCheckBox;
        private CheckBoxX mapLabelCheckBox;
        private CheckBoxX mapPointCheckBox;
        private CheckBoxX mapRouteCheckBox;
        private CheckBoxX mapZoomCheckBox;
        private CheckBoxX mapLegendCheckBox;
        private CheckBoxX mapScaleCheckBox;
        private CheckBoxX mapCompassCheckBox;
        private CheckBoxX mapTrailCheckBox;
        private CheckBoxX mapHeatCheckBox;
        private CheckBoxX mapMarkerCheckBox;
        private CheckBoxX mapOverlayCheckBox;
        private CheckBoxX mapAutoCheckBox;
        private CheckBoxX mapSnapCheckBox;
        private CheckBoxX mapFrameCheckBox;
        private LabelX mapOptionLabel;
        private ComboBoxEx mapOptionComboBox;
        private ComboItem mapOptionOption1;
        private ComboItem mapOptionOption2;
        private ComboItem mapOptionOption3;
        private ComboItem mapOptionOption4;
        private ComboItem mapOptionOption5;
        private ComboItem mapOptionOption6;
        private ComboItem mapOptionOption7;
        private ComboItem mapOptionOption8;
        private ComboItem mapOptionOption9;
        private ComboItem mapOptionOption10;
        private ComboItem mapOptionOption11;
        private ComboItem mapOptionOption12;
        private ComboItem mapOptionOption13;
        private ComboItem mapOptionOption14;
        private ComboItem mapOptionOption15;
        private ComboItem mapOptionOption16;
        private ButtonX mapApplyButton;
        private ButtonX mapResetButton;
        /// <summary>
        /// Unlike the CheckBoxX controls around it, this is a CheckBoxItem. That is a DotNetBar
        /// item type meant to be hosted inside another container rather than placed directly on a
        /// form.
        /// </summary>
        private CheckBoxItem mapOptionCheckItem;
        private GroupBox scanGroup;
        private TextBoxX scanFilterTextBox;
        private TextBoxX scanDelayTextBox;
        private ButtonX scanSaveButton;
        private ButtonX scanLoadButton;
        private LabelX scanFilterLabel;
        private LabelX scanDelayLabel;
        private LabelX scanTitleLabel;
        private LabelX scanNoteLabel;
        private LabelX scanHintLabel;
        private ComboBoxEx scanTypeComboBox;
        private ComboItem scanTypeOption1;
        private ComboItem scanTypeOption2;
        private ComboItem scanTypeOption3;
        private ComboBoxEx scanRangeComboBox;
        private ComboItem scanRangeOption1;
        private ComboItem scanRangeOption2;
        private ComboBoxEx scanSpeedComboBox;
        private ComboItem scanSpeedOption1;
        private ComboItem scanSpeedOption2;
        private ComboItem scanSpeedOption3;
        private ComboItem scanSpeedOption4;
        private ComboBoxEx scanChannelComboBox;
        private ComboItem scanChannelOption1;
        private ComboItem scanChannelOption2;
        private ComboBoxEx scanPowerComboBox;
        private ComboItem scanPowerOption1;
        private ComboItem scanPowerOption2;
        private ComboItem scanPowerOption3;
        private GroupBox gpioGroup;
        private ButtonX gpioSetButton;
        private ButtonX gpioGetButton;
        /// <summary>
        /// These three GPIO boxes use the standard Windows Forms CheckBox, not DotNetBar's
        /// CheckBoxX. Code that treats every checkbox on the form as the same type must handle both
        /// classes.
        /// </summary>
        private CheckBox gpio1CheckBox;
        private CheckBox gpio2CheckBox;
        private CheckBox gpio3CheckBox;
        private ComboBoxEx gpioModeComboBox;
        private ComboItem gpioModeOption1;
        private ComboItem gpioModeOption2;
        private ComboItem gpioModeOption3;
        private TextBoxX gpioValueTextBox;
        private LabelX gpioModeLabel;
        private LabelX gpioValueLabel;
        private LabelX gpioTitleLabel;
        private LabelX gpioNoteLabel;
        private LabelX gpioHintLabel;
        private ComboBoxEx gpioPinComboBox;
        private ComboBoxEx gpioDirectionComboBox;
        private LabelX gpioPinLabel;
        private LabelX gpioDirectionLabel;
        private LabelX gpioLevelLabel;
        private LabelX gpioStateLabel;
        private ComboBoxEx gpioLevelComboBox;
        private ComboBoxEx gpioStateComboBox;
        private ComboBoxEx gpioOutputComboBox;
        private ComboBoxEx gpioInputComboBox;
        private ComboBoxEx gpioEdgeComboBox;
        private ComboItem gpioEdgeOption1;
        private ComboItem gpioEdgeOption2;
        private ComboItem gpioEdgeOption3;
        private ComboItem gpioEdgeOption4;
        private ComboItem gpioOutputOption1;
        private ComboItem gpioOutputOption2;
        private ComboItem gpioOutputOption3;
        private ComboItem gpioInputOption1;
        private ComboItem gpioInputOption2;
        private ComboItem gpioInputOption3;
        private ComboItem gpioStateOption1;
        private ComboItem gpioStateOption2;
        private ComboItem gpioStateOption3;
        private ComboItem gpioLevelOption1;
        private ComboItem gpioLevelOption2;
        private ComboItem gpioLevelOption3;
        private ComboItem gpioDirectionOption1;
        private ComboItem gpioDirectionOption2;
        private ComboItem gpioDirectionOption3;
        private ComboItem gpioPinOption1;
        private ComboItem gpioPinOption2;
        private ComboItem gpioPinOption3;
        private ComboItem gpioPinOption4;
        private ComboItem gpioPinOption5;
        private ComboItem gpioPinOption6;
        private ButtonX helpButton;
        /// <summary>
        /// A DotNetBar SuperTooltip component can attach rich tooltips to controls on this form.
        /// This field holds the single instance for that purpose.
        /// </summary>
        private SuperTooltip toolTip;
        private SuperTabControlPanel seventhTabPanel;
        private SuperTabItem seventhTabItem;
        private GroupBox advancedGroup;
        private CheckBoxX advancedEnableCheckBox;
        private TextBoxX advancedTimeoutTextBox;
        private TextBoxX advancedRetryTextBox;
        private TextBoxX advancedBufferTextBox;
        private TextBoxX advancedLimitTextBox;
        private CheckBoxX advancedLogCheckBox;
        private CheckBoxX advancedVerboseCheckBox;
        private CheckBoxX advancedAutoCheckBox;
        private TextBoxX advancedPrefixTextBox;
        private TextBoxX advancedSuffixTextBox;
        private TextBoxX advancedHeaderTextBox;
        private CheckBoxX advancedFooterCheckBox;
        private CheckBoxX advancedCrcCheckBox;
        private CheckBoxX advancedEchoCheckBox;
        private TextBoxX advancedKeyTextBox;
        private CheckBoxX advancedSecureCheckBox;
        private TextBoxX advancedDelayTextBox;
        private TextBoxX advancedPortTextBox;
        private TextBoxX advancedHostTextBox;
        private TextBoxX advancedUserTextBox;
        private TextBoxX advancedPassTextBox;
        private TextBoxX advancedPathTextBox;
        private TextBoxX advancedModeTextBox;
        private TextBoxX advancedTagTextBox;
        private CheckBoxX advancedStrictCheckBox;
        private CheckBoxX advancedRetainCheckBox;
        private CheckBoxX advancedReverseCheckBox;
        private CheckBoxX advancedInvertCheckBox;
        private CheckBoxX advancedPollCheckBox;
        private CheckBoxX advancedNotifyCheckBox;
        private CheckBoxX advancedCacheCheckBox;
        private CheckBoxX advancedDebugCheckBox;
        private ButtonX advancedApplyButton;
        private ButtonX advancedResetButton;
        private CheckBoxX advancedExtraCheckBox;

        /// <summary>
        /// InitializeComponent has to run first because it creates the controls assigned to these
        /// fields. Subscribing before it would dereference null fields and throw a
        /// NullReferenceException. Each += adds one more subscription, so running this block a
        /// second time on the same instance would make the handler fire twice per key press.
        /// </summary>
        public FrmRfidSettings()
        {  
            InitializeComponent();
            startAddressTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.lengthTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.dataTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            detailTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.mapYTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.mapXTextBox.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
        }
        /// <summary>
        /// Because of the : this() chain, the controls are built and the six KeyPress subscriptions
        /// are in place before the connection is stored. Passing null here gives the same state as
        /// calling the parameterless constructor.
        /// </summary>
        public FrmRfidSettings(DrataVel.Reader.Api.DAL.GClient clientConn)
            : this()
        {
            this.clientConn = clientConn;
        }

        /// <summary>
        /// The two steps run in a fixed order: LoadRadioSettings first, then FillOptionItems.
        /// Neither call is wrapped, so an exception thrown by LoadRadioSettings propagates and
        /// FillOptionItems does not run on that refresh. Calling RefreshAll again repeats both
        /// steps from the start.
        /// </summary>
        private void RefreshAll()
        {
            LoadRadioSettings();
            FillOptionItems();
        }

        #region event
        /// <summary>
        /// This matches the EventHandler signature; the sender parameter is simply named c. Because
        /// the body is empty, no settings are loaded when the form opens. Refreshing happens only
        /// through OnRefreshClick or a direct call to RefreshAll.
        /// </summary>
        private void OnFormLoad(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Both arguments are ignored and all work is passed to RefreshAll. Any event with an
        /// EventHandler signature can therefore be routed here and will run the same load-then-fill
        /// sequence.
        /// </summary>
        private void OnRefreshClick(object c, EventArgs e){
            RefreshAll();
        }
        #endregion
    }
}

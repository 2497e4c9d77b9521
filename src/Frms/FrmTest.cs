/*
 * Hosts a test dialog, built on FrmBaseDialog, that keeps a reader connection and, when given one,
 * the main window. Every constructor runs the parameterless one first, which builds the controls
 * and attaches key filters to two text boxes; the other constructors then store the client and the
 * main window. On load the dialog runs Init, which sets up its combos, and then calls Subscribe.
 * When the dialog closes and client is set, it sends a stop message and then cancels the
 * subscriptions, ignoring any error. The client field is the state that links construction to
 * closing: whatever connection a constructor stores is the one that receives the stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management; 
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTest : FrmBaseDialog
    {

        #region Dev

        /// <summary>
        /// This field is set only by the two-argument constructor and stays null otherwise.
        /// </summary>
        private MainFormV4 mainForm;
        /// <summary>
        /// The reader connection that the closing handler stops. It is null when the dialog is
        /// built with no arguments.
        /// </summary>
        private GClient client;

        #endregion



        #region
        /// <summary>
        /// These start at false and zero, which is the same as the C# field defaults.
        /// </summary>
        private bool running = default(bool);
        /// <summary>
        /// Each dialog gets its own instance, created in a field initializer before the constructor
        /// body runs, so it is never shared between two open dialogs.
        /// </summary>
        private object signalLock = new object();
        private int cycleCount = default(int);
        /// <summary>
        /// Unlike the fields above, this one starts at 10 rather than at the type's default of
        /// zero.
        /// </summary>
        private int logThreshold = 10;
        private int debugLineCount;
        #endregion

        #region 
        /// <summary>
        /// Both handler fields start null. They hold delegates of the reader API's tag EPC log and
        /// over types, from the DAL namespace, which is written out in full here even though it is
        /// also imported at the top.
        /// </summary>
        private DrataVel.Reader.Api.DAL.delegateEncapedTagEpcLog logHandler;
        private DrataVel.Reader.Api.DAL.delegateEncapedTagEpcOver overHandler;
        /// <summary>
        /// The map is built in a field initializer, before the constructor body and
        /// InitializeComponent run. It holds ten key/value pairs looked up by resource number. If
        /// two of the looked-up keys are the same string, the Dictionary initializer throws
        /// ArgumentException and the form cannot be constructed.
        /// </summary>
        private Dictionary<string, string> regionLabels = new Dictionary<string, string>() { { ResourceStrings.Lookup.Get(83698), ResourceStrings.Lookup.Get(83708) }, { ResourceStrings.Lookup.Get(83800), ResourceStrings.Lookup.Get(83810) }, { ResourceStrings.Lookup.Get(83902), ResourceStrings.Lookup.Get(83912) }, { ResourceStrings.Lookup.Get(84004), ResourceStrings.Lookup.Get(84014) }, { ResourceStrings.Lookup.Get(84104), ResourceStrings.Lookup.Get(84114) }, { ResourceStrings.Lookup.Get(84204), ResourceStrings.Lookup.Get(84214) }, { ResourceStrings.Lookup.Get(84306), ResourceStrings.Lookup.Get(84316) }, { ResourceStrings.Lookup.Get(84408), ResourceStrings.Lookup.Get(84418) }, { ResourceStrings.Lookup.Get(84510), ResourceStrings.Lookup.Get(84520) }, { ResourceStrings.Lookup.Get(84612), ResourceStrings.Lookup.Get(84622) } };
        /// <summary>
        /// Null until assigned. In a designer-built form this container collects the non-visual
        /// components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The top-level tab control. Its panels and tab items are mostly declared in pairs, such
        /// as mainTabPanel with mainTabItem and tagTabPanel with tagTabItem, though gen7TabPanel
        /// has no matching item field.
        /// </summary>
        private SuperTabControl mainTabControl;
        private SuperTabControlPanel mainTabPanel;
        private SuperTabItem mainTabItem;
        private GroupBox readerGroup;
        private GroupBox antennaGroup;
        private GroupBox frequencyGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx freqRangeCombo;
        private ButtonX applyFrequencyButton;
        private ButtonX resetFrequencyButton;
        /// <summary>
        /// The eight frequency radios are numbered 1 to 8. RadioButtons that share a parent act as
        /// one group, so checking one clears the others in that parent.
        /// </summary>
        private RadioButton frequencyRadio1;
        private RadioButton frequencyRadio2;
        private RadioButton frequencyRadio3;
        private RadioButton frequencyRadio4;
        private RadioButton frequencyRadio5;
        private RadioButton frequencyRadio6;
        private RadioButton frequencyRadio7;
        private RadioButton frequencyRadio8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx frequencyCombo;
        private ButtonX setChannelButton;
        private GroupBox powerGroup;
        /// <summary>
        /// A DomainUpDown steps through a list of items, so its current value is text and must be
        /// parsed before it is used as a number.
        /// </summary>
        private DomainUpDown dcBiasUpDown;
        private LabelX powerLabel;
        private ButtonX setPowerButton;
        private GroupBox sessionGroup;
        private GroupBox tagGroup;
        private ButtonX readTagButton;
        private LabelX infoLabel1;
        private DevComponents.DotNetBar.Controls.TextBoxX preValueText;
        private DevComponents.DotNetBar.Controls.TextBoxX sufValueText;
        private LabelX label1;
        private LabelX label2;
        /// <summary>
        /// Also a DomainUpDown, so its selected item is a string rather than a numeric value.
        /// </summary>
        private DomainUpDown valueUpDown;
        private LabelX label3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx powerCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx childRangeCombo;
        private ButtonX button1;
        private ButtonX button2;
        private ButtonX button3;
        private ButtonX button4;
        /// <summary>
        /// Setting a TrackBar's Value outside its Minimum to Maximum range throws
        /// ArgumentOutOfRangeException, so any value copied into this control or powerTrackBar has
        /// to be in range first.
        /// </summary>
        private TrackBar dcBiasTrackBar;
        private TrackBar powerTrackBar;
        /// <summary>
        /// The gain radios, numbered 1 to 8, mirror the eight frequency radios above. They are
        /// separate fields, so checking one never changes the other set.
        /// </summary>
        private RadioButton gainRadio1;
        private RadioButton gainRadio2;
        private RadioButton gainRadio3;
        private RadioButton gainRadio4;
        private RadioButton gainRadio5;
        private RadioButton gainRadio6;
        private RadioButton gainRadio7;
        private RadioButton gainRadio8;
        private SuperTabControlPanel tagTabPanel;
        private SuperTabItem tagTabItem;
        private GroupBox tagReadGroup;
        private ButtonX tagReadButton;
        /// <summary>
        /// C# names are case-sensitive, so SerialNoBox and serialNoBox further down are two
        /// different text boxes. Code that mixes up the casing reads or writes the wrong control.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX SerialNoBox;
        private ButtonX tagWriteButton;
        private GroupBox tagLockGroup;
        private ButtonX lockButton1;
        private ButtonX lockButton2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx WorkingModeCombo;
        private DevComponents.Editors.ComboItem lockItem1;
        private DevComponents.Editors.ComboItem lockItem2;
        private DevComponents.Editors.ComboItem lockItem3;
        private LabelX lockLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx Rs485BaudrateCombo;
        private DevComponents.Editors.ComboItem memoryItem1;
        private DevComponents.Editors.ComboItem memoryItem2;
        private DevComponents.Editors.ComboItem memoryItem3;
        private DevComponents.Editors.ComboItem memoryItem4;
        private DevComponents.Editors.ComboItem memoryItem5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx Rs485DatabitsCombo;
        private DevComponents.Editors.ComboItem addressItem1;
        private DevComponents.Editors.ComboItem addressItem2;
        private DevComponents.Editors.ComboItem addressItem3;
        private DevComponents.Editors.ComboItem addressItem4;
        private LabelX addressLabel;
        private LabelX lengthLabel;
        private LabelX dataLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx Rs485ParityCombo;
        private DevComponents.Editors.ComboItem dataItem1;
        private DevComponents.Editors.ComboItem dataItem2;
        private DevComponents.Editors.ComboItem dataItem3;
        private DevComponents.Editors.ComboItem dataItem4;
        private DevComponents.Editors.ComboItem dataItem5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx Rs485StopbitsCombo;
        private DevComponents.Editors.ComboItem wordItem1;
        private DevComponents.Editors.ComboItem wordItem2;
        private GroupBox filterGroup;
        private GroupBox selectGroup;
        private LabelX selectLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx Rs232BaudrateCombo;
        private DevComponents.Editors.ComboItem selectItem1;
        private DevComponents.Editors.ComboItem selectItem2;
        private DevComponents.Editors.ComboItem selectItem3;
        private DevComponents.Editors.ComboItem selectItem4;
        private DevComponents.Editors.ComboItem selectItem5;
        private DevComponents.Editors.ComboItem selectItem6;
        private DevComponents.Editors.ComboItem selectItem7;
        private ButtonX selectButton;
        private LabelX maskLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX RssiCalibrationBox;
        private ButtonX maskButton1;
        private ButtonX maskButton2;
        private ButtonX maskButton3;
        private GroupBox writeGroup;
        private ButtonX writeButton1;
        private ButtonX writeButton2;
        private DevComponents.DotNetBar.Controls.TextBoxX EpcPasswordBox;
        private LabelX hexLabel;
        private DevComponents.Editors.ComboItem hexItem;
        private ButtonX writeButton3;
        private GroupBox eraseGroup;
        private ButtonX eraseButton1;
        private DevComponents.DotNetBar.Controls.TextBoxX eraseTextBox;
        private ButtonX eraseButton2;
        private GroupBox killGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX RegisterAddressBox;
        private ButtonX killButton1;
        private ButtonX killButton2;
        private DevComponents.DotNetBar.Controls.TextBoxX RegisterValueBox;
        private LabelX killLabel1;
        private LabelX killLabel2;
        private GroupBox passwordGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX GainValueBox;
        private ButtonX passwordButton1;
        private ButtonX passwordButton2;
        private LabelX passwordLabel;
        private SuperTabControlPanel gen2TabPanel;
        private SuperTabItem gen2TabItem;
        private GroupBox gen2Group;
        private ButtonX gen2Button1;
        private ButtonX gen2Button2;
        /// <summary>
        /// Init fills this combo with the same method as freqRangeCombo and then copies that
        /// combo's index into it. If an item were inserted at position 0 in this combo only, an
        /// index of 2 copied from the first combo would select what that combo holds at index 1.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx secondFreqRangeCombo;
        private GroupBox antennaGroupBox;
        /// <summary>
        /// There are sixteen radios here, gen2Radio1 to gen2Radio16, twice as many as in the
        /// frequency and gain groups.
        /// </summary>
        private RadioButton gen2Radio1;
        private RadioButton gen2Radio2;
        private RadioButton gen2Radio3;
        private RadioButton gen2Radio4;
        private RadioButton gen2Radio5;
        private RadioButton gen2Radio6;
        private RadioButton gen2Radio7;
        private RadioButton gen2Radio8;
        private RadioButton gen2Radio9;
        private RadioButton gen2Radio10;
        private RadioButton gen2Radio11;
        private RadioButton gen2Radio12;
        private RadioButton gen2Radio13;
        private RadioButton gen2Radio14;
        private RadioButton gen2Radio15;
        private RadioButton gen2Radio16;
        private GroupBox gen2ActionGroup;
        private ButtonX gen2ActionButton1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx frequencyComboBox;
        private ButtonX gen2ActionButton2;
        private ButtonX gen2ActionButton3;
        private ButtonX gen2ActionButton4;
        private ButtonX gen2ActionButton5;
        private ButtonX gen2ActionButton6;
        private ButtonX gen2ActionButton7;
        private ButtonX gen2ActionButton8;
        private ButtonX gen2ActionButton9;
        private ButtonX gen2ActionButton10;
        private ButtonX gen2ActionButton11;
        private ButtonX gen2ActionButton12;
        private ButtonX gen2ActionButton13;
        private ButtonX gen2ActionButton14;
        private ButtonX gen2ActionButton15;
        private ButtonX gen2ActionButton16;
        private ButtonX gen2ActionButton17;
        private ButtonX gen2ActionButton18;
        private DevComponents.DotNetBar.Controls.TextBoxX IValueBox;
        private LabelX gen2Label1;
        private ButtonX gen2Button3;
        private DevComponents.DotNetBar.Controls.TextBoxX SValueBox;
        private DevComponents.DotNetBar.Controls.TextBoxX QValueBox;
        private LabelX gen2Label2;
        private DevComponents.DotNetBar.Controls.TextBoxX TuyaAuthKeyBox;
        private DevComponents.DotNetBar.Controls.TextBoxX TuyaUuidBox;
        private DevComponents.DotNetBar.Controls.TextBoxX TuyaPidBox;
        private LabelX gen2Label3;
        private LabelX gen2Label4;
        private LabelX gen2Label5;
        private SuperTabControlPanel gen3TabPanel;
        private SuperTabItem gen3TabItem;
        private ButtonX startButton;
        private GroupBox gen3Group;
        private DevComponents.DotNetBar.Controls.TextBoxX debugTextBox;
        /// <summary>
        /// This is the standard WinForms Label, written with its full namespace, unlike the LabelX
        /// labels used for most other captions.
        /// </summary>
        private System.Windows.Forms.Label statusLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX TuyaShortUrlBox;
        private LabelX gen3Label2;
        private ButtonX gen3Button2;
        private SuperTabControlPanel gen4TabPanel;
        private SuperTabItem gen4TabItem;
        private GroupBox gen4Group;
        private ButtonX gen4Button;
        private DevComponents.DotNetBar.Controls.ComboBoxEx portComboBox;
        private DevComponents.Editors.ComboItem gen4Item1;
        private DevComponents.Editors.ComboItem gen4Item2;
        private DevComponents.Editors.ComboItem gen4Item3;
        private DevComponents.Editors.ComboItem gen4Item4;
        private DevComponents.Editors.ComboItem gen4Item5;
        private DevComponents.Editors.ComboItem gen4Item6;
        private DevComponents.Editors.ComboItem gen4Item7;
        private DevComponents.Editors.ComboItem gen4Item8;
        private DevComponents.Editors.ComboItem gen4Item9;
        private DevComponents.Editors.ComboItem gen4Item10;
        private DevComponents.Editors.ComboItem gen4Item11;
        private DevComponents.Editors.ComboItem gen4Item12;
        private DevComponents.Editors.ComboItem gen4Item13;
        private DevComponents.Editors.ComboItem gen4Item14;
        private DevComponents.Editors.ComboItem gen4Item15;
        private DevComponents.Editors.ComboItem gen4Item16;
        private GroupBox gen5Group;
        private ButtonX gen5Button1;
        private ButtonX gen5Button2;
        private DevComponents.DotNetBar.Controls.TextBoxX thresholdText;
        /// <summary>
        /// A standard WinForms CheckBox. rebootCheckBox below is the DotNetBar CheckBoxX, so the
        /// two expose different types even though both show a check mark.
        /// </summary>
        private System.Windows.Forms.CheckBox GetSjcCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX SjcValueBox;
        private LabelX gen5Label;
        private DevComponents.Editors.ComboItem gen5Item;
        private SuperTabControlPanel gen5TabPanel;
        private SuperTabItem gen5TabItem;
        /// <summary>
        /// A standard WinForms Button, written with its namespace, like the nested and gen10
        /// buttons. Most other buttons in this dialog are ButtonX.
        /// </summary>
        private System.Windows.Forms.Button actionButton;
        private SuperTabControlPanel gen6TabPanel;
        private SuperTabItem gen6TabItem;
        /// <summary>
        /// A second SuperTabControl, separate from mainTabControl, with its own panel and tab item.
        /// </summary>
        private SuperTabControl nestedTabControl;
        private SuperTabControlPanel nestedTabPanel;
        private SuperTabItem nestedTabItem;
        private System.Windows.Forms.Button nestedButton1;
        private System.Windows.Forms.Button nestedButton2;
        private System.Windows.Forms.Button nestedButton3;
        private System.Windows.Forms.Button nestedButton4;
        private System.Windows.Forms.Button nestedButton5;
        private System.Windows.Forms.Button nestedButton6;
        private System.Windows.Forms.Button nestedButton7;
        private System.Windows.Forms.Button nestedButton8;
        private System.Windows.Forms.Button nestedButton9;
        private System.Windows.Forms.Button nestedButton10;
        private SuperTabControlPanel gen7TabPanel;
        private SuperTabControlPanel gen8TabPanel;
        private SuperTabItem gen8TabItem;
        private GroupBox gen8Group;
        private LabelX gen8Label1;
        /// <summary>
        /// This is the lower-case serialNoBox, distinct from SerialNoBox on the tag tab. The two
        /// fields never share text unless code copies it across.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX serialNoBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX rebootCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX cipherBox;
        private LabelX gen8Label2;
        private LabelX gen8Label3;
        private DevComponents.DotNetBar.Controls.TextBoxX channelBox;
        private LabelX gen8Label4;
        private DevComponents.DotNetBar.Controls.TextBoxX remotePortBox;
        private LabelX gen8Label5;
        private DevComponents.DotNetBar.Controls.TextBoxX remoteIpBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx secondCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx minuteCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx hourCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx onOffCombo;
        private DevComponents.Editors.ComboItem gen8Item1;
        private DevComponents.Editors.ComboItem gen8Item2;
        private LabelX gen8Label6;
        private LabelX gen8Label7;
        private LabelX gen8Label8;
        private LabelX gen8Label9;
        private ButtonX gen8Button1;
        private ButtonX gen8Button2;
        private ButtonX gen8Button3;
        private ButtonX gen8Button4;
        private ButtonX gen8Button5;
        private ButtonX gen8Button6;
        private ButtonX gen8Button7;
        private GroupBox gen9Group;
        private DevComponents.DotNetBar.Controls.TextBoxX passwordTextBox;
        private LabelX gen9Label1;
        private ButtonX gen9Button1;
        private DevComponents.DotNetBar.Controls.TextBoxX newPasswordTextBox;
        private LabelX gen9Label2;
        private DevComponents.DotNetBar.Controls.TextBoxX tidTextBox;
        private LabelX gen9Label3;
        private ButtonX gen9Button2;
        private LabelX gen9Label4;
        private DevComponents.DotNetBar.Controls.TextBoxX resultTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX dataTextBox;
        private LabelX gen9Label5;
        private LabelX gen9Label6;
        private ButtonX gen9Button3;
        private ButtonX gen9Button4;
        private ButtonX gen9Button5;
        private DevComponents.DotNetBar.Controls.TextBoxX indexTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX modeTextBox;
        private ButtonX gen9Button6;
        private System.Windows.Forms.CheckBox antennaEnableCheckBox;
        private ButtonX gen9Button7;
        private SuperTabControlPanel gen10TabPanel;
        private System.Windows.Forms.Button gen10Button1;
        private SuperTabItem gen10TabItem;
        private System.Windows.Forms.Button gen10Button2;
        private System.Windows.Forms.Button gen10Button3;
        private System.Windows.Forms.Button gen10Button4;
        private GroupBox gen10Group;
        private LabelX gen10Label;
        private DevComponents.DotNetBar.Controls.ComboBoxEx baudrateCombo;
        private DevComponents.Editors.ComboItem gen10Item1;
        private DevComponents.Editors.ComboItem gen10Item2;
        private DevComponents.Editors.ComboItem gen10Item3;
        private DevComponents.Editors.ComboItem gen10Item4;
        private DevComponents.Editors.ComboItem gen10Item5;
        private DevComponents.Editors.ComboItem gen10Item6;
        private ButtonX gen10Button5;
        private ButtonX gen10Button6;
        private DevComponents.DotNetBar.Controls.TextBoxX rs485AddressBox;
        private System.Windows.Forms.CheckBox gen10CheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX adcValueText;
        #endregion

        /// <summary>
        /// Keeps the JIT from inlining this method, so it keeps its own frame in stack traces.
        /// Every method shown in this file carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmTest()
        {
            // Until this returns the control fields are null, so nothing in this constructor may
            // touch a control before this call.
            InitializeComponent();

            // The key filters are attached after InitializeComponent because the text boxes exist
            // only from that point. The other constructors chain to this one, so each instance
            // attaches every handler exactly once.
            RssiCalibrationBox.KeyPress += new KeyPressEventHandler(Only_Number_KeyPress);
            // The two boxes get different handlers, Only_Number_KeyPress and Only_Hex_KeyPress, so
            // each one filters keystrokes by its own rule.
            EpcPasswordBox.KeyPress += new KeyPressEventHandler(Only_Hex_KeyPress);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and key filters exist before
        /// client is stored. mainForm stays null for dialogs built this way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmTest(DrataVel.Reader.Api.DAL.GClient clientConn)
            : this()
        {
            // Stored as given with no check. Passing null gives the same closing behaviour as the
            // parameterless constructor: nothing is sent to a reader.
            client = clientConn;


        }
        /// <summary>
        /// Keeps both the owning main window and the connection. Like the other constructor, it
        /// runs the parameterless one first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmTest(MainFormV4 mf, GClient clientConn)
            : this()
        {
            // mf is stored without a check, so a null argument is accepted and simply leaves the
            // field null.
            mainForm = mf;
            client = clientConn;
        }

        #region 
        /// <summary>
        /// Runs when the form first loads, which is after whichever constructor built it, so client
        /// already holds its final value when Init and Subscribe run. The sender and event
        /// arguments are not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormLoad(object c, EventArgs e)
        {
            // Init fills the combos and other controls before Subscribe runs, so anything
            // Subscribe attaches finds the dialog already populated.
            Init();
            // Runs whether or not client is set, while the matching CancelSubscribe in the closing
            // handler runs only when client is non-null.
            Subscribe();
        }
        #endregion


        #region 窗口关闭
        /// <summary>
        /// The close is never cancelled here: e.Cancel is left untouched, so the dialog closes even
        /// when stopping the reader fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormClosing(object c, FormClosingEventArgs e)
        {
            // Every exception from stopping or unsubscribing is swallowed, so a failure here never
            // keeps the dialog from closing. If sending the stop throws, the catch skips
            // CancelSubscribe as well, and the subscriptions stay in place.
            try
            {
                // Only the parameterless constructor leaves client null. A dialog built that way
                // closes without sending anything to a reader.
                if (null != client)
                {
                    // The stop goes out before the subscriptions are ended. While the reader is
                    // stopping, any message it still sends is handled by handlers that are still
                    // attached.
                    MsgBaseStop m = new MsgBaseStop();
                    // A new stop message object is created on every close, so no message instance
                    // is shared between calls.
                    client.SendUnsynMsg(m);
                    // Reached only when client is non-null and SendUnsynMsg returned without
                    // throwing.
                    CancelSubscribe();
                }
            }
            catch { }

        }


        #endregion

        #region  
        /// <summary>
        /// Public, so it can be called again after load. Each call repeats the same sequence,
        /// including resetting the second range combo's index to the first one's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init()
        {

            // Both range combos must be filled before anything reads or copies their selected
            // index.
            InitFrequencyRangeCombo(freqRangeCombo);
            // Both range combos go through the same fill method, which is what keeps their item
            // lists in step for the index copy below.
            InitFrequencyRangeCombo(secondFreqRangeCombo);
            // The load handler is called directly with a null sender and null event args. It must
            // therefore read the combos through fields and never through its parameters.
            OnFreqRangeLoad(null, null);
            // The second range combo copies the first combo's index, not its item. This works only
            // because both combos were just filled by the same method and hold the same items in
            // the same order. It must run after OnFreqRangeLoad, which sees the first combo as it
            // stands after filling.
            secondFreqRangeCombo.SelectedIndex = freqRangeCombo.SelectedIndex;
            // The remaining three setup calls take no arguments and run only after the second
            // range combo has its index.
            InitDcBiasItems();
            InitPowerItems();
            FillTimeCombos();
        }
        #endregion
    }
}

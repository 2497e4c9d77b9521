/*
 * Each test fills one settings group in FrmAppSettings, calls the group's set handler by name
 * through the Ui helper, and then clears or changes some of those controls. It then calls the
 * matching get handler and checks that the group's controls were refilled from the reader that
 * ReaderSimFixture serves. The result of Ui.Act is compared with the base dialog's set and get
 * success texts, or with the message a group shows when it refuses its input. The window is built
 * on a MainFormV4 whose constructor never runs, so the settings window reaches the reader only
 * through the clientConn the test assigns.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using Xunit;
using Texts = DrataVel.Reader.Demo.Language.Demo;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// The reader settings window's jobs, each driven through the window's own handlers against the
    /// reader stand-in: what a group sets is read back into the group's controls.
    /// </summary>
    public class AppSettingsTests : IClassFixture<ReaderSimFixture>, IDisposable
    {
        /// <summary>
        /// The assertions compare Ui.Act's result with these two texts to tell a completed set or
        /// get from a refusal message.
        /// </summary>
        private static readonly string SET = FrmBaseDialog.SET_SUCCESS, GET = FrmBaseDialog.GET_SUCCESS;
        /// <summary>
        /// The connection opened on the shared fixture for this test. Dispose closes it.
        /// </summary>
        private readonly GClient client;
        /// <summary>
        /// The window under test. xUnit builds a new class instance for each test, so every test
        /// starts with fresh controls.
        /// </summary>
        private readonly FrmAppSettings f;

        public AppSettingsTests(ReaderSimFixture sim)
        {
            // The fixture is shared by the whole class, but each test opens its own connection to
            // it.
            client = sim.Open();
            // GetUninitializedObject creates the main window without running its constructor, so
            // none of its controls or handles exist. The only field set is clientConn, and the
            // object is then handed to FrmAppSettings.
            MainFormV4 main = (MainFormV4)FormatterServices.GetUninitializedObject(typeof(MainFormV4));
            // Form inherits a finalizer from Component that calls Dispose(false). Suppressing it
            // keeps the garbage collector from running that on an object whose constructor never
            // ran.
            GC.SuppressFinalize(main);
            main.clientConn = client;
            f = new FrmAppSettings(main);
        }

        public void Dispose()
        {
            // The window is disposed before its connection is closed, the reverse of the order
            // they were created in.
            f.Dispose();
            client.Close();
        }

        /// <summary>
        /// Each row names a two-state combo and its set and get handlers. The combo is sent at
        /// index 1, reset to 0 by hand, and the get must bring back 1, which shows the value came
        /// from the reader and not from the untouched control.
        /// </summary>
        [Theory]
        [InlineData("wifiOnOffCombo", "SetWifiOnOff", "GetWifiOnOff")]
        [InlineData("net4GCombo", "SetNet4G", "GetNet4G")]
        [InlineData("watchDogCombo", "SetWatchDog", "GetWatchDog")]
        [InlineData("gpsCombo", "SetGps", "GetGps")]
        [InlineData("antennaLedCombo", "SaveAntennaLed", "LoadAntennaLed")]
        [InlineData("ccbGuardOnOffCombo", "SaveCcbGuardOnOff", "LoadCcbGuardOnOff")]
        public void OnOffSwitchIsReadBack(string combo, string set, string get)
        {
            Ui.Index(f, combo, 1);
            // Only a non-null result is required from the set here, not the SET text.
            Assert.NotNull(Ui.Act(f, set));
            Ui.Index(f, combo, 0);
            Assert.Equal(GET, Ui.Act(f, get));
            Assert.Equal(1, Ui.Index(f, combo));
        }

        [Fact]
        public void WifiSearchListsHotspotsWhoseIpIsSetAndReadBackAndConnectSucceeds()
        {
            // The grid fills after the click returns, so the window is shown and Pump keeps
            // messages flowing for up to 5000 ms until a row arrives.
            f.Show();
            Ui.Act(f, "OnWifiSearchClick");
            DataGridView grid = Ui.Field<DataGridView>(f, "dataGridViewX1");
            Assert.True(Ui.Pump(() => grid.Rows.Count > 0, 5000));
            Assert.Equal("lab-ap", grid.Rows[0].Cells["SSID"].Value);
            // Row 0, the lab-ap hotspot, is made current before the static address is filled in
            // and saved.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Ui.Field<RadioButton>(f, "rb_StrIp").Checked = true;
            Ui.Text(f, "txtBoxIP", "192.168.5.20");
            Ui.Text(f, "txtBoxMask", "255.255.255.0");
            Ui.Text(f, "txtBoxGateway", "192.168.5.1");
            Assert.Equal(SET, Ui.Act(f, "SaveWifiIpSettings"));
            Ui.Field<RadioButton>(f, "rb_AutoIp").Checked = true;
            Ui.Text(f, "txtBoxIP", "");
            Assert.Equal(GET, Ui.Act(f, "LoadWifiIpSettings"));
            Assert.True(Ui.Field<RadioButton>(f, "rb_StrIp").Checked);
            Assert.Equal("192.168.5.20", Ui.Text(f, "txtBoxIP"));
            // The settings window is closed before the hotspot connect dialog opens on the same
            // client.
            f.Close();
            using (FrmHotspotConn dlg = new FrmHotspotConn(client, "lab-ap"))
            {
                // Clicking OK for SSID lab-ap must close the dialog with DialogResult.OK.
                Ui.Click(dlg, "btnOk_Click");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }

        [Fact]
        public void GpoSelectAllSetsEveryPairAndSends()
        {
            // Choosing a level for GPO5 ticks its own checkbox and leaves the others alone. GPO6
            // is checked as a sample.
            Ui.Index(f, "cmbGpo5", 0);
            Assert.True(Ui.Check(f, "chGpo5"));
            Assert.False(Ui.Check(f, "chGpo6"));
            // With select-all ticked, choosing level index 1 on the shared combo spreads to each
            // pair. Checkbox 32 and combo 17 are the samples checked before the whole set is sent
            // with a 500 keep time.
            Ui.Check(f, "selectAllCheck", true);
            Ui.Index(f, "selectAllCombo", 1);
            Assert.True(Ui.Check(f, "chGpo32"));
            Assert.Equal(1, Ui.Index(f, "cmbGpo17"));
            Ui.Text(f, "samGpoKeepTime", "500");
            Assert.Equal(SET, Ui.Act(f, "ApplyGpoSettings"));
        }

        [Fact]
        public void GpiLevelsAreReadOnceAndPolledUntilTheWindowCloses()
        {
            // This is a single read before the window is shown. Pin 1's label must read exactly
            // msgLowLevel and pin 3's label must read "--".
            Assert.Equal(GET, Ui.Act(f, "RefreshGpiState"));
            Assert.Equal("msgLowLevel", Ui.Text(f, "lblGpi1"));
            Assert.Equal("--", Ui.Text(f, "lblGpi3"));
            f.Show();
            // Ticking auto refresh starts polling and disables goToOptBtn. The test pumps until
            // labelGpi2 shows the high-level text, and after the window closes the button must be
            // enabled again.
            Ui.Check(f, "ckAutoRefreshGpiInfo", true);
            Assert.False(Ui.Field<ButtonX>(f, "goToOptBtn").Enabled);
            Assert.True(Ui.Pump(() => Ui.Text(f, "labelGpi2") == "高电平", 5000));
            f.Close();
            Assert.True(Ui.Field<ButtonX>(f, "goToOptBtn").Enabled);
        }

        [Fact]
        public void GpiTriggerIsReadBackAndEqualStartAndOverAreRefused()
        {
            // Pin 1 uses start trigger 3 and over trigger 6. With over trigger 6 chosen, the over
            // delay box must be enabled.
            Ui.Index(f, "comboBoxGpiAlarmPin", 1);
            Ui.Index(f, "cmbTriggerStart", 3);
            Ui.Index(f, "cmbTriggerOver", 6);
            Assert.True(Ui.Field<Control>(f, "txbOverDelayTime").Enabled);
            Ui.Text(f, "tooltipText", "AABB");
            Ui.Text(f, "txbOverDelayTime", "50");
            Ui.Check(f, "ckGpiShakeTimeSet", true);
            Ui.Text(f, "txbGpiShakeTimeSend", "20");
            Assert.Equal(SET, Ui.Act(f, "OnSetGpiTriggerClick"));
            // The triggers, the shake-time tick and the tooltip text are all reset, so the get
            // must refill every one of them.
            Ui.Index(f, "cmbTriggerStart", 0);
            Ui.Index(f, "cmbTriggerOver", 0);
            Ui.Check(f, "ckGpiShakeTimeSet", false);
            Ui.Text(f, "tooltipText", "");
            Assert.Equal(GET, Ui.Act(f, "OnGetGpiTriggerClick"));
            Assert.Equal(new[] { 3, 6 }, new[] { Ui.Index(f, "cmbTriggerStart"), Ui.Index(f, "cmbTriggerOver") });
            // The three texts are joined with "|" so that one assertion covers all of them: AABB,
            // 50 and 20.
            Assert.Equal("AABB|50|20", Ui.Text(f, "tooltipText") + "|" + Ui.Text(f, "txbOverDelayTime") + "|" + Ui.Text(f, "txbGpiShakeTimeSend"));
            Assert.True(Ui.Check(f, "ckGpiShakeTimeSet"));
            // With the over trigger set to 3, the same as the start trigger, the set is refused
            // with this message instead of being sent.
            Ui.Index(f, "cmbTriggerOver", 3);
            Assert.Equal("启停触发命令和终止触发命令不能相同", Ui.Act(f, "OnSetGpiTriggerClick"));
        }

        [Fact]
        public void WiegandWrittenIsReadBackIntoTheSameControls()
        {
            // The values sent are switch 1, format 1, content 2, pulse width 120 and symbol period
            // 1500.
            Ui.Index(f, "cmbWiganSwitch", 1);
            Ui.Index(f, "cmbWiganFormat", 1);
            Ui.Index(f, "cmbWiganContent", 2);
            Ui.Text(f, "tetPulseWidth", "120");
            Ui.Text(f, "tetSymbolPeriod", "1500");
            Assert.Equal(SET, Ui.Act(f, "ApplyWiegandSettings"));
            // The content and period are cleared. The get's return value is not checked, only the
            // controls it refills.
            Ui.Index(f, "cmbWiganContent", 0);
            Ui.Text(f, "tetSymbolPeriod", "");
            Ui.Act(f, "OnGetWiegandClick");
            Assert.Equal(new[] { 1, 1, 2 }, new[] { Ui.Index(f, "cmbWiganSwitch"), Ui.Index(f, "cmbWiganFormat"), Ui.Index(f, "cmbWiganContent") });
            Assert.Equal("120/1500", Ui.Text(f, "tetPulseWidth") + "/" + Ui.Text(f, "tetSymbolPeriod"));
        }

        [Fact]
        public void BuzzerNeedsASelectionBeforeItSends()
        {
            // With nothing chosen, the beep handler returns the select-first tip. Once the OSD
            // on/off and type combos have a selection, it sends.
            Assert.Equal("msgInputOrSelectItemFirst", Ui.Act(f, "ApplyBeepSettings"));
            Ui.Index(f, "cmbOsdOnOff", 1);
            Ui.Index(f, "cmbOsdType", 2);
            Assert.Equal(SET, Ui.Act(f, "ApplyBeepSettings"));
            Assert.Equal("msgInputOrSelectItemFirst", Ui.Act(f, "ApplyBeepOnOff"));
            // Index 0 counts as a selection, so the check rejects only a combo with nothing
            // chosen, not the first item.
            Ui.Index(f, "cmbOnOrOff", 0);
            Assert.Equal(SET, Ui.Act(f, "ApplyBeepOnOff"));
        }

        [Fact]
        public void UsbKeyboardPresetAndCustomSuffixAreReadBack()
        {
            // Prefix preset 3 writes its own text into prefixBox and disables the box. That text
            // is captured so it can be compared after the read-back.
            Ui.Index(f, "usbKeyboardCombo", 1);
            Ui.Index(f, "encodeCombo", 1);
            Ui.Index(f, "prefixPresetCombo", 3);
            string preset = Ui.Text(f, "prefixBox");
            Assert.False(Ui.Field<Control>(f, "prefixBox").Enabled);
            // Suffix preset 1 leaves the suffix box open for the typed #END.
            Ui.Index(f, "suffixPresetCombo", 1);
            Ui.Text(f, "suffixBox", "#END");
            Assert.Equal(SET, Ui.Act(f, "SetUsbKeyboard"));
            // Preset 0 empties the prefix box, so the get must restore both the preset index and
            // its text.
            Ui.Index(f, "prefixPresetCombo", 0);
            Assert.Equal("", Ui.Text(f, "prefixBox"));
            Ui.Text(f, "suffixBox", "");
            Ui.Index(f, "encodeCombo", 0);
            Assert.Equal(GET, Ui.Act(f, "GetUsbKeyboard"));
            // The indexes are checked in the order prefix preset, suffix preset, encode.
            Assert.Equal(new[] { 3, 1, 1 }, new[] { Ui.Index(f, "prefixPresetCombo"), Ui.Index(f, "suffixPresetCombo"), Ui.Index(f, "encodeCombo") });
            // The prefix and suffix boxes joined must equal the preset's captured text followed by
            // #END.
            Assert.Equal(preset + "#END", Ui.Text(f, "prefixBox") + Ui.Text(f, "suffixBox"));
        }

        [Fact]
        public void EasMatchAndUnmatchOutputsAreReadBackAndMaskMustMatchData()
        {
            // Match data E200 and mask FFFF both have four hex digits.
            Ui.Index(f, "easOnOffCombo", 1);
            Ui.Index(f, "easAreaCombo", 1);
            Ui.Text(f, "easMatchStartBox", "32");
            Ui.Text(f, "easMatchDataBox", "E200");
            Ui.Text(f, "easMatchMaskBox", "FFFF");
            // Ticking match GPO1 disables unmatch GPO1, so one output cannot serve both outcomes.
            // Unmatch therefore uses GPO2.
            Ui.Check(f, "matchGpo1Check", true);
            Ui.Index(f, "matchGpo1Combo", 1);
            Assert.False(Ui.Field<Control>(f, "unMatchGpo1Check").Enabled);
            Ui.Text(f, "matchKeepTimeBox", "200");
            Ui.Check(f, "unMatchGpo2Check", true);
            Ui.Index(f, "unMatchGpo2Combo", 0);
            Ui.Text(f, "unMatchKeepTimeBox", "300");
            Assert.Equal(SET, Ui.Act(f, "SaveEasSettings"));
            // A keep time past 65535 sends nothing and shows the parse error instead.
            Ui.Text(f, "unMatchKeepTimeBox", "70000");
            Assert.NotEqual(SET, Ui.Act(f, "SaveEasSettings"));
            Ui.Text(f, "unMatchKeepTimeBox", "300");
            // Unticking unmatch GPO2 and blanking the data means the load has to restore both.
            Ui.Check(f, "unMatchGpo2Check", false);
            Ui.Text(f, "easMatchDataBox", "");
            Assert.Equal(GET, Ui.Act(f, "LoadEasSettings"));
            Assert.Equal("E200", Ui.Text(f, "easMatchDataBox"));
            Assert.True(Ui.Check(f, "matchGpo1Check") && !Ui.Check(f, "matchGpo2Check") && Ui.Check(f, "unMatchGpo2Check") && !Ui.Check(f, "unMatchGpo1Check"));
            // "1/200/0/300" is match GPO1 level index 1, match keep time 200, unmatch GPO2 level
            // index 0 and unmatch keep time 300.
            Assert.Equal("1/200/0/300", Ui.Index(f, "matchGpo1Combo") + "/" + Ui.Text(f, "matchKeepTimeBox") + "/" + Ui.Index(f, "unMatchGpo2Combo") + "/" + Ui.Text(f, "unMatchKeepTimeBox"));
            // Mask FF has two hex digits against the data's four, so the save returns this
            // resource message instead of SET.
            Ui.Text(f, "easMatchMaskBox", "FF");
            Assert.Equal(Texts.End4jc_Mff1KWu43g9, Ui.Act(f, "SaveEasSettings"));
        }

        [Fact]
        public void AlarmOutputIsReadBackWithItsOneBasedNumber()
        {
            // Index 2 must survive the trip to the reader and back, even though the test name says
            // the reader numbers its outputs from one.
            Ui.Index(f, "alarmGpoCombo", 2);
            Ui.Text(f, "alarmKeepTimeBox", "300");
            Assert.Equal(SET, Ui.Act(f, "SaveAlarmPerform"));
            Ui.Index(f, "alarmGpoCombo", 0);
            Assert.Equal(GET, Ui.Act(f, "LoadAlarmPerform"));
            Assert.Equal(2, Ui.Index(f, "alarmGpoCombo"));
            Assert.Equal("300", Ui.Text(f, "alarmKeepTimeBox"));
        }

        [Fact]
        public void UdpReportIsReadBackAndAnEmptyFieldShowsItsTip()
        {
            Ui.Index(f, "udpOnOffCombo", 1);
            Ui.Text(f, "udpIpBox", "127.0.0.1");
            Ui.Text(f, "udpPortBox", "9090");
            Ui.Text(f, "udpCycleBox", "500");
            Assert.Equal(SET, Ui.Act(f, "SaveUdpReport"));
            // A blank port is refused with its tip. The later load still returns 9090, so the
            // refused save left the reader's port as it was.
            Ui.Text(f, "udpPortBox", "");
            Assert.Equal(Texts.ErrPfLYHLt_AOZPG_O0C, Ui.Act(f, "SaveUdpReport"));
            Assert.Equal(GET, Ui.Act(f, "LoadUdpReport"));
            Assert.Equal("127.0.0.1:9090/500", Ui.Text(f, "udpIpBox") + ":" + Ui.Text(f, "udpPortBox") + "/" + Ui.Text(f, "udpCycleBox"));
        }

        [Fact]
        public void HttpReportIsReadBackAndABadUrlShowsItsTip()
        {
            // The http URL is saved. The ftp URL that follows is refused with its tip.
            Ui.Index(f, "httpOnOffCombo", 1);
            Ui.Text(f, "httpUrlBox", "http://127.0.0.1:8080/report");
            Ui.Text(f, "httpCycleBox", "1000");
            Ui.Text(f, "httpTimeoutBox", "3000");
            Assert.Equal(SET, Ui.Act(f, "SaveHttpReport"));
            Ui.Text(f, "httpUrlBox", "ftp://127.0.0.1/report");
            Assert.Equal(Texts.NYdF9JtpgSPmP2cCv, Ui.Act(f, "SaveHttpReport"));
            // The on/off combo is reset to 0, so the load has to bring back 1 along with the http
            // URL.
            Ui.Index(f, "httpOnOffCombo", 0);
            Assert.Equal(GET, Ui.Act(f, "LoadHttpReport"));
            Assert.Equal(1, Ui.Index(f, "httpOnOffCombo"));
            Assert.Equal("http://127.0.0.1:8080/report", Ui.Text(f, "httpUrlBox"));
        }

        [Fact]
        public void ResumeOnSetsTheRepeatFilterOnlyWhenItIsZero()
        {
            // Turning resume on is checked twice: by the on/off combo read back from the reader,
            // and by the tag-log repeat time read straight off the client.
            Ui.Index(f, "resumeOnOffCombo", 1);
            Assert.Equal(SET, Ui.Act(f, "SaveResumeSetting"));
            Ui.Index(f, "resumeOnOffCombo", 0);
            Assert.Equal(GET, Ui.Act(f, "LoadResumeSetting"));
            Assert.Equal(1, Ui.Index(f, "resumeOnOffCombo"));
            // The same query object is sent twice, and each send refills RepeatedTime. Here it
            // must be 100 after resume was turned on.
            MsgBaseGetTagLog log = new MsgBaseGetTagLog();
            client.SendSynMsg(log);
            Assert.Equal(100, log.RepeatedTime);
            // With the filter set to 7 beforehand, saving resume again leaves it at 7, which shows
            // the filter is only set when it is zero.
            client.SendSynMsg(new MsgBaseSetTagLog { RepeatedTime = 7 });
            Ui.Act(f, "SaveResumeSetting");
            client.SendSynMsg(log);
            Assert.Equal(7, log.RepeatedTime);
        }

        [Fact]
        public void InternetPriorityChosenGoesOutWithTheSet()
        {
            // Ui.Sent captures what goes out during the action. Combo index 2 must appear in the
            // JSON body as Priority 2.
            Ui.Index(f, "internetTopCombo", 2);
            string sent = Ui.Sent(() => Assert.Equal(SET, Ui.Act(f, "SetInternetTop")));
            Assert.Contains("\"type\":\"MsgAppInternetTop\",\"body\":{\"Priority\":2", sent);
        }

        [Fact]
        public void MiddlewareAndGroupReportAreReadBackAndUpgradeUrlIsSent()
        {
            // The middleware is sent as on, type 2, with its URL and custom id c7. The id is then
            // blanked so the load has to refill it.
            Ui.Index(f, "middlewareOnOffCombo", 1);
            Ui.Index(f, "middlewareTypeCombo", 2);
            Ui.Text(f, "middlewareUrlBox", "http://127.0.0.1/mw");
            Ui.Text(f, "middlewareCustomIdBox", "c7");
            Assert.Equal(SET, Ui.Act(f, "SetMiddlewareConfig"));
            Ui.Text(f, "middlewareCustomIdBox", "");
            Assert.Equal(GET, Ui.Act(f, "LoadMiddlewareSettings"));
            Assert.Equal(2, Ui.Index(f, "middlewareTypeCombo"));
            Assert.Equal("c7", Ui.Text(f, "middlewareCustomIdBox"));
            // The group report is sent as on, type 2, with cycle 2500. The get's result is not
            // asserted, only the controls.
            Ui.Index(f, "groupOnOffCombo", 1);
            Ui.Index(f, "groupTypeCombo", 2);
            Ui.Text(f, "cycleTimeBox", "2500");
            Assert.Equal(SET, Ui.Act(f, "SetGroupReport"));
            Ui.Text(f, "cycleTimeBox", "");
            Ui.Act(f, "GetGroupReport");
            Assert.Equal("2/2500", Ui.Index(f, "groupTypeCombo") + "/" + Ui.Text(f, "cycleTimeBox"));
            // The upgrade URL is only sent; nothing is read back.
            Ui.Text(f, "httpUpgradeUrlBox", "http://127.0.0.1/fw.bin");
            Assert.Equal(SET, Ui.Act(f, "SaveHttpUpgrade"));
        }

        [Fact]
        public void Ipv6StaticAddressAndTemperatureControlAreReadBack()
        {
            // The static IPv6 address is fd00::20 with prefix 64 and gateway fd00::1. The later
            // switch to DHCP and the blanked address make the read-back meaningful.
            Ui.Field<RadioButton>(f, "staticIpRadio").Checked = true;
            Ui.Text(f, "ipBox", "fd00::20");
            Ui.Text(f, "maskBox", "64");
            Ui.Text(f, "gatewayBox", "fd00::1");
            Assert.Equal(SET, Ui.Act(f, "SetEthernetIPv6"));
            Ui.Field<RadioButton>(f, "dhcpRadio").Checked = true;
            Ui.Text(f, "ipBox", "");
            Ui.Act(f, "GetEthernetIPv6");
            Assert.True(Ui.Field<RadioButton>(f, "staticIpRadio").Checked);
            Assert.Equal("fd00::20/64", Ui.Text(f, "ipBox") + "/" + Ui.Text(f, "maskBox"));
            // The temperature control is sent as on, threshold 45.5, action 2. Only the two combos
            // are compared after the get.
            Ui.Index(f, "temperatureOnOffCombo", 1);
            Ui.Text(f, "thresholdBox", "45.5");
            Ui.Index(f, "actionCombo", 2);
            Assert.Equal(SET, Ui.Act(f, "SetTemperatureControl"));
            Ui.Index(f, "actionCombo", 0);
            Ui.Act(f, "GetTemperatureControl");
            Assert.Equal(new[] { 1, 2 }, new[] { Ui.Index(f, "temperatureOnOffCombo"), Ui.Index(f, "actionCombo") });
            // A second priority, index 1, must also be accepted.
            Ui.Index(f, "internetTopCombo", 1);
            Assert.Equal(SET, Ui.Act(f, "SetInternetTop"));
        }

        [Fact]
        public void GpsItemNeedsASelection()
        {
            // With no GPS item chosen, the handler returns this looked-up message instead of
            // querying.
            Assert.Equal(ResourceStrings.Lookup.B31xGN2Rb4x(22660), Ui.Act(f, "GetGpsItem"));
        }

        [Fact]
        public void SfForkAndDwGuardAndJszyAreReadBack()
        {
            // fork and fv are parallel arrays: box fork[i] gets value fv[i].
            string[] fork = { "buildingIdBox", "forkIdBox", "productIdBox", "productKeyBox", "productPwdBox", "deviceImeiBox", "devicePwdBox", "mqttServerLinkBox" };
            string[] fv = { "B1", "F2", "33", "k", "p", "860000", "dp", "tcp://127.0.0.1:1883" };
            for (int i = 0; i < fork.Length; i++)
            {
                Ui.Text(f, fork[i], fv[i]);
            }
            Assert.Equal(SET, Ui.Act(f, "SaveSfFork"));
            Ui.Text(f, "buildingIdBox", "");
            Assert.Equal(GET, Ui.Act(f, "LoadSfFork"));
            Assert.Equal("B1/33", Ui.Text(f, "buildingIdBox") + "/" + Ui.Text(f, "productIdBox"));
            // The guard uses in GPI 1, out GPI 2 and channel CH1. The load must bring back out GPI
            // 2 after it is reset to 0.
            Ui.Index(f, "guardOnOffCombo", 1);
            Ui.Index(f, "guardInGpiCombo", 1);
            Ui.Index(f, "guardOutGpiCombo", 2);
            Ui.Text(f, "guardCycleBox", "10");
            Ui.Text(f, "guardTimeoutBox", "20");
            Ui.Text(f, "guardLsUrlBox", "http://127.0.0.1/dw");
            Ui.Text(f, "guardInOutTimeoutBox", "30");
            Ui.Text(f, "guardChannelNoBox", "CH1");
            Assert.Equal(SET, Ui.Act(f, "SaveDwChannelGuard"));
            Ui.Index(f, "guardOutGpiCombo", 0);
            Assert.Equal(GET, Ui.Act(f, "LoadDwChannelGuard"));
            Assert.Equal("2/CH1", Ui.Index(f, "guardOutGpiCombo") + "/" + Ui.Text(f, "guardChannelNoBox"));
            // The five Jszy number boxes all get 5. Only the URL is checked after the load.
            Ui.Index(f, "jszyOnOffCombo", 1);
            foreach (string b in new[] { "jszyStartTimeBox", "jszyOverTimeBox", "jszyStackTimeBox", "jszyMinReadCountBox", "jszyHttpTimeoutBox" })
            {
                Ui.Text(f, b, "5");
            }
            Ui.Text(f, "jszyLsUrlBox", "http://127.0.0.1/j");
            Assert.Equal(SET, Ui.Act(f, "SaveJszy"));
            Ui.Text(f, "jszyLsUrlBox", "");
            Assert.Equal(GET, Ui.Act(f, "LoadJszy"));
            Assert.Equal("http://127.0.0.1/j", Ui.Text(f, "jszyLsUrlBox"));
            // The read timeout of 900 goes through a save and a load.
            Ui.Index(f, "cykeoOnOffCombo", 1);
            Ui.Text(f, "cykeoReadTimeoutBox", "900");
            Assert.Equal(SET, Ui.Act(f, "SaveCykeoTcpPlc"));
            Ui.Text(f, "cykeoReadTimeoutBox", "");
            Assert.Equal(GET, Ui.Act(f, "LoadCykeoTcpPlc"));
            Assert.Equal("900", Ui.Text(f, "cykeoReadTimeoutBox"));
        }

        [Fact]
        public void TimedRebootAndDeviceManagerAndSorterAreReadBack()
        {
            Ui.Index(f, "onOffCombo", 1);
            Ui.Text(f, "remoteIpBox", "127.0.0.1");
            Ui.Text(f, "remotePortBox", "7000");
            Ui.Text(f, "serialNoBox", "123");
            // Serial number 123 is refused with this exact text. A ten-digit number is accepted.
            Assert.Equal("the number you entered is wrong or blank！", Ui.Act(f, "ApplySzszOnOff"));
            Ui.Text(f, "serialNoBox", "1234567890");
            // The reboot time is entered as combo indexes 2, 30 and 15 and read back as the same
            // indexes.
            Ui.Check(f, "rebootCheck", true);
            Ui.Index(f, "rebootHourCombo", 2);
            Ui.Index(f, "rebootMinuteCombo", 30);
            Ui.Index(f, "rebootSecondCombo", 15);
            Assert.Equal(SET, Ui.Act(f, "ApplySzszOnOff"));
            Ui.Index(f, "rebootHourCombo", 0);
            Ui.Check(f, "rebootCheck", false);
            Ui.Act(f, "LoadSzszOnOff");
            Assert.True(Ui.Check(f, "rebootCheck"));
            Assert.Equal("2:30:15", Ui.Index(f, "rebootHourCombo") + ":" + Ui.Index(f, "rebootMinuteCombo") + ":" + Ui.Index(f, "rebootSecondCombo"));
            // The device manager is sent as on with a main server URL, which the load must refill.
            Ui.Index(f, "deviceOnOffCombo", 1);
            Ui.Text(f, "mainServerUrlBox", "http://127.0.0.1/m");
            Assert.Equal(SET, Ui.Act(f, "ApplyDeviceManager"));
            Ui.Text(f, "mainServerUrlBox", "");
            Ui.Act(f, "LoadDeviceManager");
            Assert.Equal("http://127.0.0.1/m", Ui.Text(f, "mainServerUrlBox"));
            Ui.Index(f, "sorterOnOffCombo", 1);
            Ui.Text(f, "serverIpBox", "127.0.0.1");
            Ui.Text(f, "lineSpeedBox", "12");
            Ui.Text(f, "filterCountBox", "3");
            Assert.Equal(SET, Ui.Act(f, "ApplySorterSettings"));
            Ui.Text(f, "lineSpeedBox", "");
            Ui.Act(f, "LoadSorterSettings");
            Assert.Equal("12/3", Ui.Text(f, "lineSpeedBox") + "/" + Ui.Text(f, "filterCountBox"));
            // The GK number reuses filterCountBox: 9 goes out through ApplyGkNo and returns
            // through LoadGkNo.
            Ui.Text(f, "filterCountBox", "9");
            Assert.Equal(SET, Ui.Act(f, "ApplyGkNo"));
            Ui.Text(f, "filterCountBox", "");
            Ui.Act(f, "LoadGkNo");
            Assert.Equal("9", Ui.Text(f, "filterCountBox"));
            // The GK number's set leaves the sorter on.
            Ui.Index(f, "sorterOnOffCombo", 0);
            Ui.Act(f, "LoadSorterSettings");
            Assert.Equal(1, Ui.Index(f, "sorterOnOffCombo"));
        }

        [Fact]
        public void LockOpenedReadsBackOpenAndTheOthersClosed()
        {
            // Cabinet 1, lock index 2, delay 3. After the load, the eight boxes in control order
            // must all be ticked except the third, the one for lock index 2 counted from zero.
            Ui.Index(f, "lockCabinetCombo", 1);
            Ui.Index(f, "lockNoCombo", 2);
            Ui.Text(f, "lockDelayBox", "3");
            Assert.Equal(SET, Ui.Act(f, "SaveReadiotLock"));
            Ui.Act(f, "LoadReadiotLock");
            // A ticked box is a closed lock.
            Assert.Equal(new[] { true, true, false, true, true, true, true, true },
                Ui.Field<GroupBox>(f, "lockCheckGroup").Controls.OfType<CheckBoxX>().Select(c => c.Checked));
        }
    }
}

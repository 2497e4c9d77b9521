using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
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
        private static readonly string SET = FrmBaseDialog.SET_SUCCESS, GET = FrmBaseDialog.GET_SUCCESS;
        private readonly GClient client;
        private readonly FrmAppSettings f;

        public AppSettingsTests(ReaderSimFixture sim)
        {
            client = sim.Open();
            MainFormV4 main = (MainFormV4)FormatterServices.GetUninitializedObject(typeof(MainFormV4));
            GC.SuppressFinalize(main);
            main.clientConn = client;
            f = new FrmAppSettings(main);
        }

        public void Dispose()
        {
            f.Dispose();
            client.Close();
        }

        private T C<T>(string name)
        {
            return (T)typeof(FrmAppSettings).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        private string Text(string name, string text = null)
        {
            Control c = C<Control>(name);
            c.Text = text ?? c.Text;
            return c.Text;
        }

        private int Index(string name, int index = -2)
        {
            ComboBoxEx c = C<ComboBoxEx>(name);
            c.SelectedIndex = index == -2 ? c.SelectedIndex : index;
            return c.SelectedIndex;
        }

        private bool Check(string name, bool? check = null)
        {
            CheckBox c = C<CheckBox>(name);
            c.Checked = check ?? c.Checked;
            return c.Checked;
        }

        // Runs a handler of the window and gives back the tip it showed, or null.
        private string Act(string handler)
        {
            foreach (Label l in f.Controls.OfType<Label>().ToList())
            {
                f.Controls.Remove(l);
            }
            typeof(FrmAppSettings).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            return f.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault();
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(done());
        }

        [Theory]
        [InlineData("wifiOnOffCombo", "SetWifiOnOff", "GetWifiOnOff")]
        [InlineData("net4GCombo", "SetNet4G", "GetNet4G")]
        [InlineData("watchDogCombo", "SetWatchDog", "GetWatchDog")]
        [InlineData("gpsCombo", "SetGps", "GetGps")]
        [InlineData("antennaLedCombo", "SaveAntennaLed", "LoadAntennaLed")]
        [InlineData("ccbGuardOnOffCombo", "SaveCcbGuardOnOff", "LoadCcbGuardOnOff")]
        public void OnOffSwitchIsReadBack(string combo, string set, string get)
        {
            Index(combo, 1);
            Assert.NotNull(Act(set));
            Index(combo, 0);
            Assert.Equal(GET, Act(get));
            Assert.Equal(1, Index(combo));
        }

        [Fact]
        public void WifiSearchListsHotspotsWhoseIpIsSetAndReadBackAndConnectSucceeds()
        {
            f.Show();
            Act("OnWifiSearchClick");
            DataGridView grid = C<DataGridView>("dataGridViewX1");
            Pump(() => grid.Rows.Count > 0);
            Assert.Equal("lab-ap", grid.Rows[0].Cells["SSID"].Value);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            C<RadioButton>("rb_StrIp").Checked = true;
            Text("txtBoxIP", "192.168.5.20");
            Text("txtBoxMask", "255.255.255.0");
            Text("txtBoxGateway", "192.168.5.1");
            Assert.Equal(SET, Act("SaveWifiIpSettings"));
            C<RadioButton>("rb_AutoIp").Checked = true;
            Text("txtBoxIP", "");
            Assert.Equal(GET, Act("LoadWifiIpSettings"));
            Assert.True(C<RadioButton>("rb_StrIp").Checked);
            Assert.Equal("192.168.5.20", Text("txtBoxIP"));
            f.Close();
            using (FrmHotspotConn dlg = new FrmHotspotConn(client, "lab-ap"))
            {
                typeof(FrmHotspotConn).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }

        [Fact]
        public void GpoSelectAllSetsEveryPairAndSends()
        {
            Index("cmbGpo5", 0);
            Assert.True(Check("chGpo5"));
            Assert.False(Check("chGpo6"));
            Check("selectAllCheck", true);
            Index("selectAllCombo", 1);
            Assert.True(Check("chGpo32"));
            Assert.Equal(1, Index("cmbGpo17"));
            Text("samGpoKeepTime", "500");
            Assert.Equal(SET, Act("ApplyGpoSettings"));
        }

        [Fact]
        public void GpiLevelsAreReadOnceAndPolledUntilTheWindowCloses()
        {
            Assert.Equal(GET, Act("RefreshGpiState"));
            Assert.Equal("msgLowLevel", Text("lblGpi1"));
            Assert.Equal("--", Text("lblGpi3"));
            f.Show();
            Check("ckAutoRefreshGpiInfo", true);
            Assert.False(C<ButtonX>("goToOptBtn").Enabled);
            Pump(() => Text("labelGpi2") == "高电平");
            f.Close();
            Assert.True(C<ButtonX>("goToOptBtn").Enabled);
        }

        [Fact]
        public void GpiTriggerIsReadBackAndEqualStartAndOverAreRefused()
        {
            Index("comboBoxGpiAlarmPin", 1);
            Index("cmbTriggerStart", 3);
            Index("cmbTriggerOver", 6);
            Assert.True(C<Control>("txbOverDelayTime").Enabled);
            Text("tooltipText", "AABB");
            Text("txbOverDelayTime", "50");
            Check("ckGpiShakeTimeSet", true);
            Text("txbGpiShakeTimeSend", "20");
            Assert.Equal(SET, Act("OnSetGpiTriggerClick"));
            Index("cmbTriggerStart", 0);
            Index("cmbTriggerOver", 0);
            Check("ckGpiShakeTimeSet", false);
            Text("tooltipText", "");
            Assert.Equal(GET, Act("OnGetGpiTriggerClick"));
            Assert.Equal(new[] { 3, 6 }, new[] { Index("cmbTriggerStart"), Index("cmbTriggerOver") });
            Assert.Equal("AABB|50|20", Text("tooltipText") + "|" + Text("txbOverDelayTime") + "|" + Text("txbGpiShakeTimeSend"));
            Assert.True(Check("ckGpiShakeTimeSet"));
            Index("cmbTriggerOver", 3);
            Assert.Equal("启停触发命令和终止触发命令不能相同", Act("OnSetGpiTriggerClick"));
        }

        [Fact]
        public void WiegandWrittenIsReadBackIntoTheSameControls()
        {
            Index("cmbWiganSwitch", 1);
            Index("cmbWiganFormat", 1);
            Index("cmbWiganContent", 2);
            Text("tetPulseWidth", "120");
            Text("tetSymbolPeriod", "1500");
            Assert.Equal(SET, Act("ApplyWiegandSettings"));
            Index("cmbWiganContent", 0);
            Text("tetSymbolPeriod", "");
            Act("OnGetWiegandClick");
            Assert.Equal(new[] { 1, 1, 2 }, new[] { Index("cmbWiganSwitch"), Index("cmbWiganFormat"), Index("cmbWiganContent") });
            Assert.Equal("120/1500", Text("tetPulseWidth") + "/" + Text("tetSymbolPeriod"));
        }

        [Fact]
        public void BuzzerNeedsASelectionBeforeItSends()
        {
            Assert.Equal("msgInputOrSelectItemFirst", Act("ApplyBeepSettings"));
            Index("cmbOsdOnOff", 1);
            Index("cmbOsdType", 2);
            Assert.Equal(SET, Act("ApplyBeepSettings"));
            Assert.Equal("msgInputOrSelectItemFirst", Act("ApplyBeepOnOff"));
            Index("cmbOnOrOff", 0);
            Assert.Equal(SET, Act("ApplyBeepOnOff"));
        }

        [Fact]
        public void UsbKeyboardPresetAndCustomSuffixAreReadBack()
        {
            Index("usbKeyboardCombo", 1);
            Index("encodeCombo", 1);
            Index("prefixPresetCombo", 3);
            string preset = Text("prefixBox");
            Assert.False(C<Control>("prefixBox").Enabled);
            Index("suffixPresetCombo", 1);
            Text("suffixBox", "#END");
            Assert.Equal(SET, Act("SetUsbKeyboard"));
            Index("prefixPresetCombo", 0);
            Assert.Equal("", Text("prefixBox"));
            Text("suffixBox", "");
            Index("encodeCombo", 0);
            Assert.Equal(GET, Act("GetUsbKeyboard"));
            Assert.Equal(new[] { 3, 1, 1 }, new[] { Index("prefixPresetCombo"), Index("suffixPresetCombo"), Index("encodeCombo") });
            Assert.Equal(preset + "#END", Text("prefixBox") + Text("suffixBox"));
        }

        [Fact]
        public void EasMatchAndUnmatchOutputsAreReadBackAndMaskMustMatchData()
        {
            Index("easOnOffCombo", 1);
            Index("easAreaCombo", 1);
            Text("easMatchStartBox", "32");
            Text("easMatchDataBox", "E200");
            Text("easMatchMaskBox", "FFFF");
            Check("matchGpo1Check", true);
            Index("matchGpo1Combo", 1);
            Assert.False(C<Control>("unMatchGpo1Check").Enabled);
            Text("matchKeepTimeBox", "200");
            Check("unMatchGpo2Check", true);
            Index("unMatchGpo2Combo", 0);
            Text("unMatchKeepTimeBox", "300");
            Assert.Equal(SET, Act("SaveEasSettings"));
            Check("unMatchGpo2Check", false);
            Text("easMatchDataBox", "");
            Assert.Equal(GET, Act("LoadEasSettings"));
            Assert.Equal("E200", Text("easMatchDataBox"));
            Assert.True(Check("matchGpo1Check") && !Check("matchGpo2Check") && Check("unMatchGpo2Check") && !Check("unMatchGpo1Check"));
            Assert.Equal("1/200/0/300", Index("matchGpo1Combo") + "/" + Text("matchKeepTimeBox") + "/" + Index("unMatchGpo2Combo") + "/" + Text("unMatchKeepTimeBox"));
            Text("easMatchMaskBox", "FF");
            Assert.Equal(Texts.End4jc_Mff1KWu43g9, Act("SaveEasSettings"));
        }

        [Fact]
        public void AlarmOutputIsReadBackWithItsOneBasedNumber()
        {
            Index("alarmGpoCombo", 2);
            Text("alarmKeepTimeBox", "300");
            Assert.Equal(SET, Act("SaveAlarmPerform"));
            Index("alarmGpoCombo", 0);
            Assert.Equal(GET, Act("LoadAlarmPerform"));
            Assert.Equal(2, Index("alarmGpoCombo"));
            Assert.Equal("300", Text("alarmKeepTimeBox"));
        }

        [Fact]
        public void UdpReportIsReadBackAndAnEmptyFieldShowsItsTip()
        {
            Index("udpOnOffCombo", 1);
            Text("udpIpBox", "127.0.0.1");
            Text("udpPortBox", "9090");
            Text("udpCycleBox", "500");
            Assert.Equal(SET, Act("SaveUdpReport"));
            Text("udpPortBox", "");
            Assert.Equal(Texts.ErrPfLYHLt_AOZPG_O0C, Act("SaveUdpReport"));
            Assert.Equal(GET, Act("LoadUdpReport"));
            Assert.Equal("127.0.0.1:9090/500", Text("udpIpBox") + ":" + Text("udpPortBox") + "/" + Text("udpCycleBox"));
        }

        [Fact]
        public void HttpReportIsReadBackAndABadUrlShowsItsTip()
        {
            Index("httpOnOffCombo", 1);
            Text("httpUrlBox", "http://127.0.0.1:8080/report");
            Text("httpCycleBox", "1000");
            Text("httpTimeoutBox", "3000");
            Assert.Equal(SET, Act("SaveHttpReport"));
            Text("httpUrlBox", "ftp://127.0.0.1/report");
            Assert.Equal(Texts.NYdF9JtpgSPmP2cCv, Act("SaveHttpReport"));
            Index("httpOnOffCombo", 0);
            Assert.Equal(GET, Act("LoadHttpReport"));
            Assert.Equal(1, Index("httpOnOffCombo"));
            Assert.Equal("http://127.0.0.1:8080/report", Text("httpUrlBox"));
        }

        [Fact]
        public void ResumeOnSetsTheRepeatFilterOnlyWhenItIsZero()
        {
            Index("resumeOnOffCombo", 1);
            Assert.Equal(SET, Act("SaveResumeSetting"));
            Index("resumeOnOffCombo", 0);
            Assert.Equal(GET, Act("LoadResumeSetting"));
            Assert.Equal(1, Index("resumeOnOffCombo"));
            MsgBaseGetTagLog log = new MsgBaseGetTagLog();
            client.SendSynMsg(log);
            Assert.Equal(100, log.RepeatedTime);
            client.SendSynMsg(new MsgBaseSetTagLog { RepeatedTime = 7 });
            Act("SaveResumeSetting");
            client.SendSynMsg(log);
            Assert.Equal(7, log.RepeatedTime);
        }

        [Fact]
        public void MiddlewareAndGroupReportAreReadBackAndUpgradeUrlIsSent()
        {
            Index("middlewareOnOffCombo", 1);
            Index("middlewareTypeCombo", 2);
            Text("middlewareUrlBox", "http://127.0.0.1/mw");
            Text("middlewareCustomIdBox", "c7");
            Assert.Equal(SET, Act("SetMiddlewareConfig"));
            Text("middlewareCustomIdBox", "");
            Assert.Equal(GET, Act("LoadMiddlewareSettings"));
            Assert.Equal(2, Index("middlewareTypeCombo"));
            Assert.Equal("c7", Text("middlewareCustomIdBox"));
            Index("groupOnOffCombo", 1);
            Index("groupTypeCombo", 2);
            Text("cycleTimeBox", "2500");
            Assert.Equal(SET, Act("SetGroupReport"));
            Text("cycleTimeBox", "");
            Act("GetGroupReport");
            Assert.Equal("2/2500", Index("groupTypeCombo") + "/" + Text("cycleTimeBox"));
            Text("httpUpgradeUrlBox", "http://127.0.0.1/fw.bin");
            Assert.Equal(SET, Act("SaveHttpUpgrade"));
        }

        [Fact]
        public void Ipv6StaticAddressAndTemperatureControlAreReadBack()
        {
            C<RadioButton>("staticIpRadio").Checked = true;
            Text("ipBox", "fd00::20");
            Text("maskBox", "64");
            Text("gatewayBox", "fd00::1");
            Assert.Equal(SET, Act("SetEthernetIPv6"));
            C<RadioButton>("dhcpRadio").Checked = true;
            Text("ipBox", "");
            Act("GetEthernetIPv6");
            Assert.True(C<RadioButton>("staticIpRadio").Checked);
            Assert.Equal("fd00::20/64", Text("ipBox") + "/" + Text("maskBox"));
            Index("temperatureOnOffCombo", 1);
            Text("thresholdBox", "45.5");
            Index("actionCombo", 2);
            Assert.Equal(SET, Act("SetTemperatureControl"));
            Index("actionCombo", 0);
            Act("GetTemperatureControl");
            Assert.Equal(new[] { 1, 2 }, new[] { Index("temperatureOnOffCombo"), Index("actionCombo") });
            Index("internetTopCombo", 1);
            Assert.Equal(SET, Act("SetInternetTop"));
        }

        [Fact]
        public void GpsItemNeedsASelection()
        {
            Assert.Equal(ResourceStrings.Lookup.B31xGN2Rb4x(22660), Act("GetGpsItem"));
        }

        [Fact]
        public void SfForkAndDwGuardAndJszyAreReadBack()
        {
            string[] fork = { "textBoxX12", "forkIdBox", "productIdBox", "productKeyBox", "productPwdBox", "deviceImeiBox", "devicePwdBox", "mqttServerLinkBox" };
            string[] fv = { "B1", "F2", "33", "k", "p", "860000", "dp", "tcp://127.0.0.1:1883" };
            for (int i = 0; i < fork.Length; i++)
            {
                Text(fork[i], fv[i]);
            }
            Assert.Equal(SET, Act("SaveSfFork"));
            Text("textBoxX12", "");
            Assert.Equal(GET, Act("LoadSfFork"));
            Assert.Equal("B1/33", Text("textBoxX12") + "/" + Text("productIdBox"));
            Index("guardOnOffCombo", 1);
            Index("guardInGpiCombo", 1);
            Index("guardOutGpiCombo", 2);
            Text("guardCycleBox", "10");
            Text("guardTimeoutBox", "20");
            Text("guardLsUrlBox", "http://127.0.0.1/dw");
            Text("guardInOutTimeoutBox", "30");
            Text("guardChannelNoBox", "CH1");
            Assert.Equal(SET, Act("SaveDwChannelGuard"));
            Index("guardOutGpiCombo", 0);
            Assert.Equal(GET, Act("LoadDwChannelGuard"));
            Assert.Equal("2/CH1", Index("guardOutGpiCombo") + "/" + Text("guardChannelNoBox"));
            Index("jszyOnOffCombo", 1);
            foreach (string b in new[] { "jszyStartTimeBox", "jszyOverTimeBox", "jszyStackTimeBox", "jszyMinReadCountBox", "jszyHttpTimeoutBox" })
            {
                Text(b, "5");
            }
            Text("jszyLsUrlBox", "http://127.0.0.1/j");
            Assert.Equal(SET, Act("SaveJszy"));
            Text("jszyLsUrlBox", "");
            Assert.Equal(GET, Act("LoadJszy"));
            Assert.Equal("http://127.0.0.1/j", Text("jszyLsUrlBox"));
            Index("cykeoOnOffCombo", 1);
            Text("cykeoReadTimeoutBox", "900");
            Assert.Equal(SET, Act("SaveCykeoTcpPlc"));
            Text("cykeoReadTimeoutBox", "");
            Assert.Equal(GET, Act("LoadCykeoTcpPlc"));
            Assert.Equal("900", Text("cykeoReadTimeoutBox"));
        }

        [Fact]
        public void TimedRebootAndDeviceManagerAndSorterAreReadBack()
        {
            Index("onOffCombo", 1);
            Text("remoteIpBox", "127.0.0.1");
            Text("remotePortBox", "7000");
            Text("serialNoBox", "123");
            Assert.Equal("the number you entered is wrong or blank！", Act("ApplySzszOnOff"));
            Text("serialNoBox", "1234567890");
            Check("rebootCheck", true);
            Index("rebootHourCombo", 2);
            Index("rebootMinuteCombo", 30);
            Index("rebootSecondCombo", 15);
            Assert.Equal(SET, Act("ApplySzszOnOff"));
            Index("rebootHourCombo", 0);
            Check("rebootCheck", false);
            Act("LoadSzszOnOff");
            Assert.True(Check("rebootCheck"));
            Assert.Equal("2:30:15", Index("rebootHourCombo") + ":" + Index("rebootMinuteCombo") + ":" + Index("rebootSecondCombo"));
            Index("deviceOnOffCombo", 1);
            Text("mainServerUrlBox", "http://127.0.0.1/m");
            Assert.Equal(SET, Act("ApplyDeviceManager"));
            Text("mainServerUrlBox", "");
            Act("LoadDeviceManager");
            Assert.Equal("http://127.0.0.1/m", Text("mainServerUrlBox"));
            Index("sorterOnOffCombo", 1);
            Text("serverIpBox", "127.0.0.1");
            Text("textBoxX17", "12");
            Text("filterCountBox", "3");
            Assert.Equal(SET, Act("ApplySorterSettings"));
            Text("textBoxX17", "");
            Act("LoadSorterSettings");
            Assert.Equal("12/3", Text("textBoxX17") + "/" + Text("filterCountBox"));
            Text("filterCountBox", "9");
            Assert.Equal(SET, Act("ApplyGkNo"));
            Text("filterCountBox", "");
            Act("LoadGkNo");
            Assert.Equal("9", Text("filterCountBox"));
        }

        [Fact]
        public void LockIsOpenedAndLockStatesShown()
        {
            Index("lockCabinetCombo", 0);
            Index("lockNoCombo", 1);
            Text("lockDelayBox", "3");
            Assert.Equal(SET, Act("SaveReadiotLock"));
            Act("LoadReadiotLock");
            Assert.True(C<GroupBox>("lockCheckGroup").Controls.OfType<CheckBoxX>().All(c => c.Checked));
        }
    }
}

/*
 * Runs the reader test window's jobs. xUnit builds a new class instance for each test, so the
 * constructor opens a fresh window on a link from the shared fixture, and Dispose closes whichever
 * window the field holds at the end. Each test fills boxes and combos, runs the window's handlers
 * by name and compares the messages or field values they leave. Many tests write a value,
 * overwrite or blank its box, and read it back, so the expected text can only have come from the
 * reader. The identity test reopens the window to show that its values stay with the reader and
 * not with the form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>The test window's jobs, each test on a window of its own shown on a link to the reader stand-in.</summary>
    public class TestWindowTests : IClassFixture<ReaderSimFixture>, IDisposable
    {
        private readonly ReaderSimFixture sim;
        /// <summary>
        /// This field is not readonly because the identity test closes this window and replaces it,
        /// and Dispose then cleans up the replacement.
        /// </summary>
        private FrmTest f;

        public TestWindowTests(ReaderSimFixture sim)
        {
            this.sim = sim;
            f = Open();
        }

        public void Dispose()
        {
            f.Close();
            f.Dispose();
        }

        private FrmTest Open()
        {
            FrmTest f = new FrmTest(sim.Open());
            f.Show();
            return f;
        }

        [Fact]
        public void RfTestsShowTheReadersAnswers()
        {
            // Checks the fourth radio among frequencyRadio1's siblings. The antenna group's Tag is
            // then expected to be 8, bit 3 set for position 3.
            Ui.Field<RadioButton>(f, "frequencyRadio1").Parent.Controls.OfType<RadioButton>().ElementAt(3).Checked = true;
            Assert.Equal(8u, Ui.Field<GroupBox>(f, "antennaGroup").Tag);
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "OnCarrierWaveClick"));
            Assert.Equal("40", Ui.Act(f, "OnRssiDetectionClick"));
            Ui.Act(f, "OnVswrCheckClick");
            Assert.Equal("120", Ui.Text(f, "preValueText"));
            Assert.Equal("40", Ui.Text(f, "sufValueText"));
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "On6cQueryClick"));
        }

        [Fact]
        public void CalibrationValuesWrittenAreReadBack()
        {
            // Each calibration value is written, its box is then changed to something else, and
            // the read is expected to put the written value back.
            Ui.Text(f, "dcBiasUpDown", "-5");
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "SetDcBias", null, null));
            Ui.Text(f, "dcBiasUpDown", "0");
            Ui.Act(f, "GetDcBias");
            Assert.Equal("-5", Ui.Text(f, "dcBiasUpDown"));
            Ui.Text(f, "RssiCalibrationBox", "-12");
            Ui.Act(f, "SetRssiCalibration");
            Ui.Text(f, "RssiCalibrationBox", "");
            Ui.Act(f, "GetRssiCalibration");
            Assert.Equal("-12", Ui.Text(f, "RssiCalibrationBox"));
            Ui.Text(f, "GainValueBox", "0102");
            Ui.Act(f, "SetGain");
            Ui.Text(f, "GainValueBox", "");
            Ui.Act(f, "GetGain");
            Assert.Equal("0102", Ui.Text(f, "GainValueBox"));
            Ui.Text(f, "RegisterAddressBox", "0010");
            Ui.Text(f, "RegisterValueBox", "ABCD");
            Ui.Act(f, "WriteRegister");
            // A second register is written before the first one is read, so the read has to return
            // ABCD for address 0010 and not the last value sent.
            Ui.Text(f, "RegisterAddressBox", "0020");
            Ui.Text(f, "RegisterValueBox", "1111");
            Ui.Act(f, "WriteRegister");
            Ui.Text(f, "RegisterAddressBox", "0010");
            Ui.Act(f, "ReadRegister");
            Assert.Equal("ABCD", Ui.Text(f, "RegisterValueBox"));
            Ui.Check(f, "upAdcCheck", true);
            Ui.Text(f, "powerParamUpDown", "100");
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "SetPowerCalibration", null, null));
            Assert.Equal("2048", Ui.Text(f, "adcValueText"));
        }

        [Fact]
        public void RegisterAndGainWithoutValuesShowTheirTipAndSendNothing()
        {
            // An address of one space counts as missing. Both register actions end on the same
            // tip, and the value box still holds BEEF, so no read replaced it.
            Ui.Text(f, "RegisterAddressBox", " ");
            Ui.Text(f, "RegisterValueBox", "BEEF");
            Assert.Equal("lp3zYi4YBW", Ui.Act(f, "ReadRegister"));
            Assert.Equal("lp3zYi4YBW", Ui.Act(f, "WriteRegister"));
            Assert.Equal("BEEF", Ui.Text(f, "RegisterValueBox"));
            // An empty gain box is expected to fail with the same tip as the register actions.
            Ui.Text(f, "GainValueBox", "");
            Assert.Equal("lp3zYi4YBW", Ui.Act(f, "SetGain"));
        }

        [Fact]
        public void IdentityAndInterfaceSettingsReadBack()
        {
            // A 20-character serial number is accepted here, while the next test expects 19
            // characters to be refused.
            Ui.Text(f, "SerialNoBox", "SN000000000000000042");
            Ui.Text(f, "TuyaPidBox", "pid42");
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "SetSerialNo"));
            Ui.Text(f, "EthernetMacBox", "02-11-22-33-44-55");
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "SetEthernetMac"));
            Ui.Text(f, "EpcPasswordBox", "1234");
            Ui.Act(f, "SetEpcEncryptParam");
            // Baud rate index 2 and address 1 are saved together, but the reopened window checks
            // only the baud rate index.
            Ui.Index(f, "baudrateCombo", 2);
            Ui.Text(f, "rs485AddressBox", "1");
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "OnSaveSerialParamClick"));
            // Working mode index 1 is expected to read back as the text RS485, along with the
            // indexes of the four RS485 combos.
            Ui.Index(f, "WorkingModeCombo", 1);
            Ui.Index(f, "Rs485BaudrateCombo", 3);
            Ui.Index(f, "Rs485DatabitsCombo", 3);
            Ui.Index(f, "Rs485ParityCombo", 2);
            Ui.Index(f, "Rs485StopbitsCombo", 1);
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "SetWorkingMode"));
            // A new window reads back what the first one wrote.
            f.Close();
            f.Dispose();
            f = Open();
            Ui.Act(f, "GetSerialNo");
            Assert.Equal("SN000000000000000042", Ui.Text(f, "SerialNoBox"));
            Assert.Equal("pid42", Ui.Text(f, "TuyaPidBox"));
            Ui.Act(f, "GetEthernetMac");
            Assert.Equal("02-11-22-33-44-55", Ui.Text(f, "EthernetMacBox"));
            Ui.Act(f, "GetEpcEncryptParam");
            Assert.Equal("1234", Ui.Text(f, "EpcPasswordBox"));
            Ui.Act(f, "OnLoadSerialParamClick");
            Assert.Equal(2, Ui.Index(f, "baudrateCombo"));
            Ui.Act(f, "GetWorkingMode");
            Assert.Equal("RS485", Ui.Text(f, "WorkingModeCombo"));
            // Assert.Equal compares the two sequences element by element, so the names must stay
            // in the order that matches 3, 3, 2, 1.
            Assert.Equal(new[] { 3, 3, 2, 1 }, new[] { "Rs485BaudrateCombo", "Rs485DatabitsCombo", "Rs485ParityCombo", "Rs485StopbitsCombo" }
                .Select(n => Ui.Index(f, n)));
        }

        [Fact]
        public void WrongLengthsAndMissingFieldsShowTheirTipsAndChangeNothing()
        {
            // The current serial number and MAC are read first because other tests on the shared
            // fixture may have changed them, and the final checks compare against these values.
            Ui.Act(f, "GetSerialNo");
            string sn = Ui.Text(f, "SerialNoBox");
            Ui.Act(f, "GetEthernetMac");
            string mac = Ui.Text(f, "EthernetMacBox");
            // Nineteen characters, one short of the 20 accepted elsewhere, and a MAC missing its
            // last digit both end on the same tip.
            Ui.Text(f, "SerialNoBox", "1234567890123456789");
            Assert.Equal("WJ3zWkOWZd", Ui.Act(f, "SetSerialNo"));
            Ui.Text(f, "EthernetMacBox", "02-11-22-33-44-5");
            Assert.Equal("WJ3zWkOWZd", Ui.Act(f, "SetEthernetMac"));
            Ui.Text(f, "rs485AddressBox", "");
            Assert.Equal("请输入完整数据", Ui.Act(f, "OnSaveSerialParamClick"));
            Ui.Index(f, "WorkingModeCombo", 1);
            // Index -1 leaves parity unselected while RS485 mode is chosen.
            Ui.Index(f, "Rs485ParityCombo", -1);
            Assert.Equal("s6XzsOY8RR", Ui.Act(f, "SetWorkingMode"));
            // Reading back after the refused sets shows that neither value reached the reader.
            Ui.Act(f, "GetSerialNo");
            Ui.Act(f, "GetEthernetMac");
            Assert.Equal(sn, Ui.Text(f, "SerialNoBox"));
            Assert.Equal(mac, Ui.Text(f, "EthernetMacBox"));
        }

        [Fact]
        public void GjbPrimitivesAndSimCryptoAnswer()
        {
            // The tenth radio among gen2Radio1's siblings sets bit 9, so the group's Tag is
            // expected to be 512.
            Ui.Field<RadioButton>(f, "gen2Radio1").Parent.Controls.OfType<RadioButton>().ElementAt(9).Checked = true;
            Assert.Equal(512u, Ui.Field<GroupBox>(f, "antennaGroupBox").Tag);
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "SendGjbNak"));
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "OnReadTestClick"));
            Ui.Text(f, "passwordTextBox", "12345678");
            Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Ui.Act(f, "OnSetSimPasswordClick"));
        }

        [Fact]
        public void SimCryptoWithEmptyFieldsShowsItsTips()
        {
            // All five actions are expected to end on the one message held in failed.
            string failed = ResourceStrings.Lookup.B31xGN2Rb4x(0x12536);
            Assert.Equal(failed, Ui.Act(f, "OnSetSimPasswordClick"));
            // Fields are filled one at a time, so each later action meets a different mix of
            // filled, short and empty boxes.
            Ui.Text(f, "passwordTextBox", "1234");
            Assert.Equal(failed, Ui.Act(f, "OnChangeSimPasswordClick"));
            Ui.Text(f, "tidTextBox", "E200");
            Assert.Equal(failed, Ui.Act(f, "OnEncryptClick"));
            Assert.Equal(failed, Ui.Act(f, "OnDecryptClick"));
            Ui.Text(f, "tidTextBox", "");
            Assert.Equal(failed, Ui.Act(f, "OnMakeTagPasswordClick"));
        }

        [Fact]
        public void HubVersionAndPortSwitchAnswer()
        {
            Assert.Equal("1.0.0.0", Ui.Act(f, "OnGetVersionClick"));
            ComboBox port = Ui.Field<ComboBox>(f, "portComboBox");
            port.SelectedIndex = port.Items.Count - 1;
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "OnHubPortChangeClick"));
        }

        [Fact]
        public void ChipTestPassesOnTheReadersTagsAndVswr()
        {
            Ui.Act(f, "RunChipTest", new object[] { null });
            Assert.True(Ui.Field<bool>(f, "chipTestPassed"));
            Assert.Contains(GReader.g.CurLangMsg.ChipTestResultSucceeded, Ui.Text(f, "debugTextBox"));
            // The start button is expected to be enabled again once the run is over.
            Assert.True(Ui.Field<Button>(f, "startButton").Enabled);
        }

        [Fact]
        public void PowerCalibrationRunsTheCarrierOnTheChildRangesOwnFrequency()
        {
            // The first frequency radio picks the range whose child list is loaded, and child
            // index 2 is expected to read 922.125(82).
            Ui.Field<RadioButton>(f, "frequencyRadio1").Checked = true;
            Ui.Act(f, "OnFreqRangeLoad");
            Ui.Index(f, "childRangeCombo", 2);
            Assert.Equal("922.125(82)", Ui.Text(f, "childRangeCombo"));
            string sent = Ui.Sent(() => Ui.Act(f, "OnSavePowerClick"));
            // Saving the power is expected to move the frequency combo to the child range's
            // 922.125 and to send FreqCursor 6, so the carrier runs on that child range's
            // frequency.
            Assert.Equal("922.125", Ui.Text(f, "frequencyCombo"));
            Assert.Contains("\"FreqCursor\":6", sent);
        }

        [Fact]
        public void ChipTestPassesOnTheLinkTheWindowsSerialConnectOpened()
        {
            using (MainFormV4 main = Ui.Connected(sim))
            {
                // This window is built on the main window and its client. Connecting from it is
                // therefore expected to replace the main window's connection, which is what the
                // Name check shows.
                FrmTest t = new FrmTest(main, main.clientConn);
                using (sim.Bridge("/dev/ttyS7"))
                {
                    try
                    {
                        t.Show();
                        // The connect dialog is set to the bridged port /dev/ttyS7 and baud index
                        // 1 before it is confirmed.
                        using (Ui.OnModal<FrmCreateClient>(d =>
                        {
                            Ui.Field<ComboBox>(d, "cbbCOMPORT").SelectedItem = "/dev/ttyS7";
                            Ui.Field<ComboBox>(d, "cbbBaudrate").SelectedIndex = 1;
                            Ui.Click(d, "btnOk_Click");
                        }))
                        {
                            Ui.Click(t, "OnConnectClick");
                        }
                        Assert.Equal("/dev/ttyS7", main.clientConn.Name);
                        Ui.Act(t, "RunChipTest", new object[] { null });
                        Assert.True(Ui.Field<bool>(t, "chipTestPassed"));
                    }
                    finally
                    {
                        // The link ends before its bridge, so no disconnect comes in after the window is gone.
                        t.Close();
                        t.Dispose();
                        main.CloseConn();
                    }
                }
            }
        }

        [Fact]
        public void DefaultSettingsAreAppliedAndAPresetWithNoParametersIsRefused()
        {
            Assert.Equal(GReader.g.CurLangMsg.ChipTestTest_SetDefaultSucceed, Ui.Act(f, "ApplyReaderSettings", new object[] { null }));
            Assert.True(Ui.Field<Button>(f, "actionButton").Enabled);
            // The private nested ButtonJob is built by reflection, with this window as its owner
            // and a disabled button named btnOther as its source.
            Type jobType = typeof(FrmTest).GetNestedType("ButtonJob", BindingFlags.NonPublic);
            object job = Activator.CreateInstance(jobType);
            Button other = new Button { Name = "btnOther", Enabled = false };
            Ui.SetField(job, "owner", f);
            Ui.SetField(job, "srcBtn", other);
            // With no parameters for btnOther, the job is expected to show the parameter-error
            // text and still re-enable its source button, which starts disabled.
            Assert.Equal("参数错误!!", Ui.Tips(f, () => Ui.Call(job, "HandleClick", new object[] { null })));
            Assert.True(other.Enabled);
        }

        [Fact]
        public void SzszSettingsAndEGuardTypeReadBack()
        {
            Ui.Index(f, "onOffCombo", 1);
            Ui.Text(f, "remoteIpBox", "10.0.0.7");
            Ui.Text(f, "remotePortBox", "9000");
            Ui.Text(f, "channelBox", "3");
            Ui.Text(f, "serialNoBox", "S42");
            Ui.Check(f, "rebootCheckBox", true);
            Ui.Index(f, "hourCombo", 4);
            Ui.Index(f, "minuteCombo", 5);
            Assert.Equal(FrmBaseDialog.SET_SUCCESS, Ui.Act(f, "OnWriteOnOffClick"));
            // Port 70000 is above 65535, the largest port number, so this write is expected to be
            // refused with the set-failed prefix.
            Ui.Text(f, "remotePortBox", "70000");
            Assert.StartsWith("设置失败：", Ui.Act(f, "OnWriteOnOffClick"));
            // Fields are blanked or changed before the read, so the values expected back are those
            // from the first, accepted write, which the refused one did not overwrite.
            Ui.Text(f, "remoteIpBox", "");
            Ui.Check(f, "rebootCheckBox", false);
            Ui.Index(f, "hourCombo", 0);
            Ui.Act(f, "OnReadOnOffClick");
            Assert.Equal("10.0.0.7", Ui.Text(f, "remoteIpBox"));
            Assert.Equal("9000", Ui.Text(f, "remotePortBox"));
            Assert.True(Ui.Check(f, "rebootCheckBox"));
            Assert.Equal(4, Ui.Index(f, "hourCombo"));
            Assert.Equal(5, Ui.Index(f, "minuteCombo"));
            // Setting the guard's out type is expected to show as type 1 when the guard is read
            // afterwards.
            Ui.Act(f, "OnSetOutTypeClick");
            Assert.StartsWith("进出类型：1", Ui.Act(f, "OnReadGuardClick"));
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class TestWindowTests : IClassFixture<ReaderSimFixture>
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly ReaderSimFixture sim;

        public TestWindowTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        private static T F<T>(FrmTest f, string name)
        {
            return (T)typeof(FrmTest).GetField(name, Any).GetValue(f);
        }

        private static string Text(FrmTest f, string name)
        {
            return F<Control>(f, name).Text;
        }

        private static void Set(FrmTest f, string name, string text)
        {
            F<Control>(f, name).Text = text;
        }

        private static void Sel(FrmTest f, string name, int index)
        {
            F<ComboBox>(f, name).SelectedIndex = index;
        }

        // Runs a handler and gives back the tips (toast labels on the window) it showed.
        private static string Run(FrmTest f, string handler, params object[] args)
        {
            return Tips(f, f, handler, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        private static string Tips(FrmTest f, object target, string method, object[] args)
        {
            f.Controls.OfType<Label>().ToList().ForEach(l => l.Dispose());
            target.GetType().GetMethod(method, Any).Invoke(target, args);
            return string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text));
        }

        private FrmTest Open()
        {
            FrmTest f = new FrmTest(sim.Open());
            f.Show();
            return f;
        }

        private static void Close(FrmTest f)
        {
            f.Close();
            f.Dispose();
        }

        [Fact]
        public void RfTestsShowTheReadersAnswers()
        {
            FrmTest f = Open();
            try
            {
                F<RadioButton>(f, "frequencyRadio1").Parent.Controls.OfType<RadioButton>().ElementAt(3).Checked = true;
                Assert.Equal(8u, F<GroupBox>(f, "antennaGroup").Tag);
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "OnCarrierWaveClick"));
                Assert.Equal("40", Run(f, "OnRssiDetectionClick"));
                Run(f, "OnVswrCheckClick");
                Assert.Equal("120", Text(f, "preValueText"));
                Assert.Equal("40", Text(f, "sufValueText"));
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "On6cQueryClick"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void CalibrationValuesWrittenAreReadBack()
        {
            FrmTest f = Open();
            try
            {
                Set(f, "dcBiasUpDown", "-5");
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "SetDcBias", null, null));
                Set(f, "dcBiasUpDown", "0");
                Run(f, "GetDcBias");
                Assert.Equal("-5", Text(f, "dcBiasUpDown"));
                Set(f, "RssiCalibrationBox", "-12");
                Run(f, "SetRssiCalibration");
                Set(f, "RssiCalibrationBox", "");
                Run(f, "GetRssiCalibration");
                Assert.Equal("-12", Text(f, "RssiCalibrationBox"));
                Set(f, "GainValueBox", "0102");
                Run(f, "SetGain");
                Set(f, "GainValueBox", "");
                Run(f, "GetGain");
                Assert.Equal("0102", Text(f, "GainValueBox"));
                Set(f, "RegisterAddressBox", "0010");
                Set(f, "RegisterValueBox", "ABCD");
                Run(f, "WriteRegister");
                Set(f, "RegisterAddressBox", "0020");
                Set(f, "RegisterValueBox", "1111");
                Run(f, "WriteRegister");
                Set(f, "RegisterAddressBox", "0010");
                Run(f, "ReadRegister");
                Assert.Equal("ABCD", Text(f, "RegisterValueBox"));
                F<CheckBox>(f, "upAdcCheck").Checked = true;
                Set(f, "powerParamUpDown", "100");
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "SetPowerCalibration", null, null));
                Assert.Equal("2048", Text(f, "adcValueText"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void RegisterAndGainWithoutValuesShowTheirTipAndSendNothing()
        {
            FrmTest f = Open();
            try
            {
                Set(f, "RegisterAddressBox", " ");
                Set(f, "RegisterValueBox", "BEEF");
                Assert.Equal("lp3zYi4YBW", Run(f, "ReadRegister"));
                Assert.Equal("lp3zYi4YBW", Run(f, "WriteRegister"));
                Assert.Equal("BEEF", Text(f, "RegisterValueBox"));
                Set(f, "GainValueBox", "");
                Assert.Equal("lp3zYi4YBW", Run(f, "SetGain"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void IdentityAndInterfaceSettingsReadBack()
        {
            FrmTest f = Open();
            try
            {
                Set(f, "SerialNoBox", "SN000000000000000042");
                Set(f, "TuyaPidBox", "pid42");
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "SetSerialNo"));
                Set(f, "EthernetMacBox", "02-11-22-33-44-55");
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "SetEthernetMac"));
                Set(f, "EpcPasswordBox", "1234");
                Run(f, "SetEpcEncryptParam");
                Sel(f, "baudrateCombo", 2);
                Set(f, "rs485AddressBox", "1");
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "OnSaveSerialParamClick"));
                Sel(f, "WorkingModeCombo", 1);
                Sel(f, "Rs485BaudrateCombo", 3);
                Sel(f, "Rs485DatabitsCombo", 3);
                Sel(f, "Rs485ParityCombo", 2);
                Sel(f, "Rs485StopbitsCombo", 1);
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "SetWorkingMode"));
            }
            finally
            {
                Close(f);
            }
            f = Open();
            try
            {
                Run(f, "GetSerialNo");
                Assert.Equal("SN000000000000000042", Text(f, "SerialNoBox"));
                Assert.Equal("pid42", Text(f, "TuyaPidBox"));
                Run(f, "GetEthernetMac");
                Assert.Equal("02-11-22-33-44-55", Text(f, "EthernetMacBox"));
                Run(f, "GetEpcEncryptParam");
                Assert.Equal("1234", Text(f, "EpcPasswordBox"));
                Run(f, "OnLoadSerialParamClick");
                Assert.Equal(2, F<ComboBox>(f, "baudrateCombo").SelectedIndex);
                Run(f, "GetWorkingMode");
                Assert.Equal("RS485", Text(f, "WorkingModeCombo"));
                Assert.Equal(new[] { 3, 3, 2, 1 }, new[] { "Rs485BaudrateCombo", "Rs485DatabitsCombo", "Rs485ParityCombo", "Rs485StopbitsCombo" }
                    .Select(n => F<ComboBox>(f, n).SelectedIndex));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void WrongLengthsAndMissingFieldsShowTheirTipsAndChangeNothing()
        {
            FrmTest f = Open();
            try
            {
                Run(f, "GetSerialNo");
                string sn = Text(f, "SerialNoBox");
                Run(f, "GetEthernetMac");
                string mac = Text(f, "EthernetMacBox");
                Set(f, "SerialNoBox", "1234567890123456789");
                Assert.Equal("WJ3zWkOWZd", Run(f, "SetSerialNo"));
                Set(f, "EthernetMacBox", "02-11-22-33-44-5");
                Assert.Equal("WJ3zWkOWZd", Run(f, "SetEthernetMac"));
                Set(f, "rs485AddressBox", "");
                Assert.Equal("请输入完整数据", Run(f, "OnSaveSerialParamClick"));
                Sel(f, "WorkingModeCombo", 1);
                Sel(f, "Rs485ParityCombo", -1);
                Assert.Equal("s6XzsOY8RR", Run(f, "SetWorkingMode"));
                Run(f, "GetSerialNo");
                Run(f, "GetEthernetMac");
                Assert.Equal(sn, Text(f, "SerialNoBox"));
                Assert.Equal(mac, Text(f, "EthernetMacBox"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void GjbPrimitivesAndSimCryptoAnswer()
        {
            FrmTest f = Open();
            try
            {
                F<RadioButton>(f, "gen2Radio1").Parent.Controls.OfType<RadioButton>().ElementAt(9).Checked = true;
                Assert.Equal(512u, F<GroupBox>(f, "antennaGroupBox").Tag);
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "SendGjbNak"));
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "OnReadTestClick"));
                Set(f, "passwordTextBox", "12345678");
                Assert.Equal(FrmBaseDialog.OPTION_SUCCESS, Run(f, "OnSetSimPasswordClick"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void SimCryptoWithEmptyFieldsShowsItsTips()
        {
            FrmTest f = Open();
            try
            {
                string failed = ResourceStrings.Lookup.B31xGN2Rb4x(0x12536);
                Assert.Equal(failed, Run(f, "OnSetSimPasswordClick"));
                Set(f, "passwordTextBox", "1234");
                Assert.Equal(failed, Run(f, "OnChangeSimPasswordClick"));
                Set(f, "tidTextBox", "E200");
                Assert.Equal(failed, Run(f, "OnEncryptClick"));
                Assert.Equal(failed, Run(f, "OnDecryptClick"));
                Set(f, "tidTextBox", "");
                Assert.Equal(failed, Run(f, "OnMakeTagPasswordClick"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void HubVersionAndPortSwitchAnswer()
        {
            FrmTest f = Open();
            try
            {
                Assert.Equal("1.0.0.0", Run(f, "OnGetVersionClick"));
                ComboBox port = F<ComboBox>(f, "portComboBox");
                port.SelectedIndex = port.Items.Count - 1;
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "OnHubPortChangeClick"));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void ChipTestPassesOnTheReadersTagsAndVswr()
        {
            FrmTest f = Open();
            try
            {
                Run(f, "RunChipTest", new object[] { null });
                Assert.True(F<bool>(f, "vqwxtEdFIBS"));
                Assert.Contains(GReader.g.CurLangMsg.ChipTestResultSucceeded, Text(f, "debugTextBox"));
                Assert.True(F<Button>(f, "startButton").Enabled);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void DefaultSettingsAreAppliedAndAPresetWithNoParametersIsRefused()
        {
            FrmTest f = Open();
            try
            {
                Assert.Equal(GReader.g.CurLangMsg.ChipTestTest_SetDefaultSucceed, Run(f, "ApplyReaderSettings", new object[] { null }));
                Assert.True(F<Button>(f, "actionButton").Enabled);
                Type jobType = typeof(FrmTest).GetNestedType("ButtonJob", BindingFlags.NonPublic);
                object job = Activator.CreateInstance(jobType);
                Button other = new Button { Name = "btnOther", Enabled = false };
                jobType.GetField("owner").SetValue(job, f);
                jobType.GetField("srcBtn").SetValue(job, other);
                Assert.Equal("参数错误!!", Tips(f, job, "HandleClick", new object[] { null }));
                Assert.True(other.Enabled);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void SzszSettingsAndEGuardTypeReadBack()
        {
            FrmTest f = Open();
            try
            {
                Sel(f, "onOffCombo", 1);
                Set(f, "remoteIpBox", "10.0.0.7");
                Set(f, "gen8TextBox", "9000");
                Set(f, "channelBox", "3");
                Set(f, "serialNoBox", "S42");
                F<CheckBox>(f, "rebootCheckBox").Checked = true;
                Sel(f, "hourCombo", 4);
                Sel(f, "minuteCombo", 5);
                Assert.Equal(FrmBaseDialog.SET_SUCCESS, Run(f, "OnWriteOnOffClick"));
                Set(f, "gen8TextBox", "70000");
                Assert.StartsWith("设置失败：", Run(f, "OnWriteOnOffClick"));
                Set(f, "remoteIpBox", "");
                F<CheckBox>(f, "rebootCheckBox").Checked = false;
                Sel(f, "hourCombo", 0);
                Run(f, "OnReadOnOffClick");
                Assert.Equal("10.0.0.7", Text(f, "remoteIpBox"));
                Assert.Equal("9000", Text(f, "gen8TextBox"));
                Assert.True(F<CheckBox>(f, "rebootCheckBox").Checked);
                Assert.Equal(4, F<ComboBox>(f, "hourCombo").SelectedIndex);
                Assert.Equal(5, F<ComboBox>(f, "minuteCombo").SelectedIndex);
                Run(f, "OnSetOutTypeClick");
                Assert.StartsWith("进出类型：1", Run(f, "OnReadGuardClick"));
            }
            finally
            {
                Close(f);
            }
        }
    }
}

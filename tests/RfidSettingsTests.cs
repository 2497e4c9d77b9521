using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Frms.Custom;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class RfidSettingsTests : IClassFixture<ReaderSimFixture>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly GClient client;

        public RfidSettingsTests(ReaderSimFixture sim)
        {
            client = sim.Open();
        }

        public void Dispose()
        {
            client.Close();
        }

        private static T F<T>(FrmRfidSettings f, string name)
        {
            return (T)typeof(FrmRfidSettings).GetField(name, Any).GetValue(f);
        }

        private static int Sel(FrmRfidSettings f, string name)
        {
            return F<ComboBox>(f, name).SelectedIndex;
        }

        private static void Sel(FrmRfidSettings f, string name, int index)
        {
            F<ComboBox>(f, name).SelectedIndex = index;
        }

        private static void Run(FrmRfidSettings f, string handler, EventArgs e = null)
        {
            typeof(FrmRfidSettings).GetMethod(handler, Any).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        private static bool Tip(FrmRfidSettings f, string text)
        {
            return f.Controls.OfType<Label>().Any(l => l.Text == text);
        }

        private FrmRfidSettings Open()
        {
            FrmRfidSettings f = new FrmRfidSettings(client);
            Run(f, "OnRefreshClick");
            return f;
        }

        [Fact]
        public void RefreshAllReadsBackDormancyAnotherWindowSet()
        {
            using (FrmRfidSettings f = Open())
            {
                Sel(f, "autoDormancyCombo", 1);
                F<TextBox>(f, "freeTimeBox").Text = "1500";
                F<TextBox>(f, "inventoryTimeBox").Text = "200";
                Run(f, "ApplyAutoDormancy");
            }
            using (FrmRfidSettings f = Open())
            {
                Assert.Equal(1, Sel(f, "autoDormancyCombo"));
                Assert.Equal("1500", F<TextBox>(f, "freeTimeBox").Text);
                Assert.Equal("200", F<TextBox>(f, "inventoryTimeBox").Text);
            }
        }

        [Fact]
        public void PowerSetToAllAndPerAntennaReadsBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Run(f, "LoadCapabilities");
                Assert.False(F<Control>(f, "antennaPowerCombo5").Enabled);
                F<CheckBox>(f, "rfidPowerCheckAll").Checked = true;
                Sel(f, "comboBoxComm", 20);
                Sel(f, "antennaPowerCombo3", 7);
                Assert.False(F<CheckBox>(f, "rfidPowerCheckBoxPower5").Checked);
                Run(f, "SaveAntennaPower");
                Sel(f, "antennaPowerCombo1", 0);
                Sel(f, "antennaPowerCombo3", 0);
                Run(f, "ReadPowerSettings");
                Assert.Equal(20, Sel(f, "antennaPowerCombo1"));
                Assert.Equal(7, Sel(f, "antennaPowerCombo3"));
                Assert.Equal(20, Sel(f, "antennaPowerCombo4"));
            }
        }

        [Fact]
        public void EpcGbAndGjbBasebandReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Sel(f, "baseSpeedCombo", 9);
                Sel(f, "qValueCombo", 5);
                Sel(f, "inventoryFlagCombo", 1);
                Sel(f, "millerCombo", 3);
                Run(f, "ApplyBasebandSettings");
                foreach (string c in new[] { "rfidComboBox1", "rfidComboBox3", "rfidComboBox4", "rfidComboBoxInvFlag", "rfidComboBoxBit7", "rfidComboBoxBit6", "rfidComboBoxK", "rfidComboBoxInvFlag2" })
                {
                    Sel(f, c, 1);
                }
                Sel(f, "rfidComboBox2", 2);
                F<TextBox>(f, "rfidTextBoxCIN").Text = "5";
                F<TextBox>(f, "rfidTextBoxCCN").Text = "6";
                Sel(f, "rfidComboBoxSession", 1);
                Run(f, "SaveGbBaseband");
                Sel(f, "rfidComboBoxRev", 3);
                F<TextBox>(f, "rfidTextBoxCIN2").Text = "8";
                F<TextBox>(f, "rfidTextBoxCCN2").Text = "9";
                Run(f, "SaveGjbBaseband");
            }
            using (FrmRfidSettings f = Open())
            {
                Run(f, "LoadGbBaseband");
                Run(f, "LoadGjbBaseband");
                Assert.Equal(0x0B, ((ComboBoxItem)F<ComboBox>(f, "baseSpeedCombo").SelectedItem).Tag);
                Assert.Equal(5, Sel(f, "qValueCombo"));
                Assert.Equal(1, Sel(f, "inventoryFlagCombo"));
                Assert.Equal(3, Sel(f, "millerCombo"));
                Assert.Equal(2, Sel(f, "rfidComboBox2"));
                Assert.Equal("6", F<TextBox>(f, "rfidTextBoxCCN").Text);
                Assert.Equal(1, Sel(f, "rfidComboBoxSession"));
                Assert.Equal(3, Sel(f, "rfidComboBoxRev"));
                Assert.Equal("8", F<TextBox>(f, "rfidTextBoxCIN2").Text);
            }
        }

        [Fact]
        public void PresetLinkSendsItsQValueWithTheOtherBasebandValues()
        {
            using (FrmRfidSettings f = Open())
            {
                Sel(f, "baseSpeedCombo", 0);
                Sel(f, "qValueCombo", 9);
                Run(f, "ApplyBasebandSettings");
                Run(f, "OnPresetLinkClick", new MarkupLinkClickEventArgs("fcc"));
                Sel(f, "qValueCombo", 0);
                Sel(f, "sessionCombo", 0);
                Run(f, "ReadBasebandSettings");
                Assert.Equal(4, Sel(f, "qValueCombo"));
                Assert.Equal(2, Sel(f, "sessionCombo"));
            }
        }

        [Fact]
        public void RegionAndChosenHoppingPointsReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Sel(f, "freqRangeCombo", 3);
                Run(f, "ApplyFrequencyRange");
                ListBox points = F<ListBox>(f, "LstPoint");
                Assert.Equal("902.750", points.Items[0].ToString());
                Sel(f, "cmbRfidWorkMode", 0);
                Run(f, "ClearSelectedPoints");
                points.SetSelected(1, true);
                points.SetSelected(4, true);
                Run(f, "AddSelectedPoints");
                Run(f, "SaveFrequency");
                Run(f, "ClearSelectedPoints");
                Sel(f, "freqRangeCombo", 0);
                Run(f, "ReadFrequencyRange");
                Run(f, "LoadFrequency");
                Assert.Equal(3, Sel(f, "freqRangeCombo"));
                Assert.Equal("903.250,904.750", F<Control>(f, "lbSelFreq").Text);
                Assert.Equal(0, Sel(f, "cmbRfidWorkMode"));
            }
        }

        [Fact]
        public void TagFilterDwellTimeAndLogSwitchesReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                F<TextBox>(f, "rfidTextBoxUnit").Text = "55";
                F<TextBox>(f, "rfidTextBoxTime").Text = "12";
                Run(f, "SaveTagLog");
                F<CheckBox>(f, "cbAntRTimeCheck2").Checked = true;
                F<TextBox>(f, "tbAntRTimeValue2").Text = "300";
                F<CheckBox>(f, "cbAntRTimeCheck16").Checked = true;
                F<TextBox>(f, "tbAntRTimeValue16").Text = "900";
                Run(f, "SetResidenceTime");
                F<CheckBox>(f, "rfidCheckBoxAntSt").Checked = true;
                F<CheckBox>(f, "rfidCheckBoxWeatTemp").Checked = true;
                Run(f, "SaveLogOnOff");
            }
            using (FrmRfidSettings f = Open())
            {
                Run(f, "GetResidenceTime");
                Run(f, "LoadLogOnOff");
                Assert.Equal("55", F<TextBox>(f, "rfidTextBoxUnit").Text);
                Assert.Equal("300", F<TextBox>(f, "tbAntRTimeValue2").Text);
                Assert.Equal("900", F<TextBox>(f, "tbAntRTimeValue16").Text);
                Assert.False(F<CheckBox>(f, "rfidCheckBoxAntCh").Checked);
                Assert.True(F<CheckBox>(f, "rfidCheckBoxAntSt").Checked);
                Assert.True(F<CheckBox>(f, "rfidCheckBoxWeatTemp").Checked);
            }
        }

        [Fact]
        public void DwellTimeWithNoAntennaTickedSendsNothingAndTellsFailure()
        {
            using (FrmRfidSettings f = Open())
            {
                Run(f, "SetResidenceTime");
                Assert.True(Tip(f, FrmBaseDialog.SET_FAILURE));
            }
        }

        [Fact]
        public void EasRuleAddedThroughItsDialogAndActionReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    FrmEasCusMatchAdd d = Application.OpenForms.OfType<FrmEasCusMatchAdd>().Single();
                    Type dt = typeof(FrmEasCusMatchAdd);
                    ((ComboBox)dt.GetField("cbArea", Any).GetValue(d)).SelectedIndex = 2;
                    ((TextBox)dt.GetField("tbStart", Any).GetValue(d)).Text = "32";
                    ((TextBox)dt.GetField("tbLen", Any).GetValue(d)).Text = "16";
                    ((TextBox)dt.GetField("tbData", Any).GetValue(d)).Text = "ABCD";
                    dt.GetMethod("btnOk_Click", Any).Invoke(d, new object[] { null, EventArgs.Empty });
                };
                t.Start();
                object menu = F<object>(f, "easMenu");
                menu.GetType().GetMethod("OnAddMatchClick", Any).Invoke(menu, new object[] { null, EventArgs.Empty });
                Sel(f, "cbCusSwitch", 1);
                Sel(f, "cbCusGpo", 2);
                Sel(f, "cbCusMode", 1);
                F<TextBox>(f, "tbCusInterTime").Text = "250";
                Run(f, "SaveEasCusToDevice");
            }
            using (FrmRfidSettings f = Open())
            {
                Run(f, "LoadEasCusFromDevice");
                TreeNode root = F<TreeView>(f, "nwRfidSettings").Nodes[0];
                Assert.Equal(1, root.Nodes.Count);
                ParamEasCusMatch m = f.getParamFromNode(root.Nodes[0]);
                Assert.Equal(2, m.Area);
                Assert.Equal(32, m.MatchStart);
                Assert.Equal("ABCD", m.SMatchData);
                Assert.Equal(2, Sel(f, "cbCusGpo"));
                Assert.Equal("250", F<TextBox>(f, "tbCusInterTime").Text);
            }
        }

        [Fact]
        public void EasSaveWithNoParameterChosenAndHubWithNoNumberShowTheirTips()
        {
            using (FrmRfidSettings f = Open())
            {
                Run(f, "SaveEasCusToDevice");
                Run(f, "SetAntennaHub");
                Assert.True(Tip(f, "未选择操作参数!"));
                Assert.True(Tip(f, "请先选择集线器编号"));
                Assert.False(Tip(f, FrmBaseDialog.SET_SUCCESS));
            }
        }

        [Fact]
        public void AntennaHubBitsReadBackOnTheSameAntennas()
        {
            using (FrmRfidSettings f = Open())
            {
                CheckBox all = F<CheckBox>(f, "cbAntAll");
                Sel(f, "cbAntConnectSerial", 1);
                all.Checked = true;
                all.Checked = false;
                F<CheckBox>(f, "checkBoxX1").Checked = true;
                F<CheckBox>(f, "checkBoxX7").Checked = true;
                F<CheckBox>(f, "checkBoxX12").Checked = true;
                Run(f, "SetAntennaHub");
                all.Checked = true;
                all.Checked = false;
                Run(f, "GetAntennaHub");
                Assert.True(F<CheckBox>(f, "checkBoxX1").Checked);
                Assert.True(F<CheckBox>(f, "checkBoxX7").Checked);
                Assert.True(F<CheckBox>(f, "checkBoxX12").Checked);
                Assert.False(F<CheckBox>(f, "checkBoxX8").Checked);
                Assert.False(F<CheckBox>(f, "checkBoxX16").Checked);
            }
        }
    }
}

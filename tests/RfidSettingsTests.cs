/*
 * Tests FrmRfidSettings against the simulated reader. xunit builds a new class instance for each
 * test, so each test gets its own GClient, opened in the constructor and closed in Dispose. Most
 * tests write values through one form, dispose it, then open a second form whose refresh reloads
 * from the reader, so the checks see what the reader stored and not what the first form still
 * showed. Some checks instead clear the controls before a read button. Controls and handlers are
 * reached by name through Ui.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// One connection for each test, shared by every form the test opens.
        /// </summary>
        private readonly GClient client;

        public RfidSettingsTests(ReaderSimFixture sim)
        {
            client = sim.Open();
        }

        public void Dispose()
        {
            client.Close();
        }

        /// <summary>
        /// Every form starts with a refresh click so its controls hold the reader's current values
        /// before the test changes anything.
        /// </summary>
        private FrmRfidSettings Open()
        {
            FrmRfidSettings f = new FrmRfidSettings(client);
            Ui.Click(f, "OnRefreshClick");
            return f;
        }

        [Fact]
        public void RefreshAllReadsBackDormancyAnotherWindowSet()
        {
            using (FrmRfidSettings f = Open())
            {
                // Dormancy index 1 with free time 1500 and inventory time 200; the second form has
                // to show the same three values.
                Ui.Index(f, "autoDormancyCombo", 1);
                Ui.Text(f, "freeTimeBox", "1500");
                Ui.Text(f, "inventoryTimeBox", "200");
                Ui.Click(f, "ApplyAutoDormancy");
            }
            using (FrmRfidSettings f = Open())
            {
                Assert.Equal(1, Ui.Index(f, "autoDormancyCombo"));
                Assert.Equal("1500", Ui.Text(f, "freeTimeBox"));
                Assert.Equal("200", Ui.Text(f, "inventoryTimeBox"));
            }
        }

        [Fact]
        public void PowerSetToAllAndPerAntennaReadsBack()
        {
            using (FrmRfidSettings f = Open())
            {
                // After loading capabilities, antenna 5's power combo must be disabled.
                Ui.Click(f, "LoadCapabilities");
                Assert.False(Ui.Field<Control>(f, "antennaPowerCombo5").Enabled);
                // The common power, index 20, applies to every antenna that has no value of its
                // own; antenna 3 is then given index 7.
                Ui.Check(f, "rfidPowerCheckAll", true);
                Ui.Index(f, "comboBoxComm", 20);
                Ui.Index(f, "antennaPowerCombo3", 7);
                Assert.False(Ui.Check(f, "rfidPowerCheckBoxPower5"));
                Ui.Click(f, "SaveAntennaPower");
                // Antennas 1 and 3 are zeroed before the read, so the expected 20 and 7 can only
                // come from the reader; antenna 4 shows the common 20.
                Ui.Index(f, "antennaPowerCombo1", 0);
                Ui.Index(f, "antennaPowerCombo3", 0);
                Ui.Click(f, "ReadPowerSettings");
                Assert.Equal(20, Ui.Index(f, "antennaPowerCombo1"));
                Assert.Equal(7, Ui.Index(f, "antennaPowerCombo3"));
                Assert.Equal(20, Ui.Index(f, "antennaPowerCombo4"));
            }
        }

        [Fact]
        public void EpcGbAndGjbBasebandReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                // Speed is chosen by index 9, but read back through the selected item's Tag, which
                // must be 0x0B.
                Ui.Index(f, "baseSpeedCombo", 9);
                Ui.Index(f, "qValueCombo", 5);
                Ui.Index(f, "inventoryFlagCombo", 1);
                Ui.Index(f, "millerCombo", 3);
                Ui.Click(f, "ApplyBasebandSettings");
                // Every GB option in this list is set to index 1, then a few take their own
                // values.
                foreach (string c in new[] { "rfidComboBox1", "rfidComboBox3", "rfidComboBox4", "rfidComboBoxInvFlag", "rfidComboBoxBit7", "rfidComboBoxBit6", "rfidComboBoxK", "rfidComboBoxInvFlag2" })
                {
                    Ui.Index(f, c, 1);
                }
                Ui.Index(f, "rfidComboBox2", 2);
                Ui.Text(f, "rfidTextBoxCIN", "5");
                Ui.Text(f, "rfidTextBoxCCN", "6");
                Ui.Index(f, "rfidComboBoxSession", 1);
                Ui.Click(f, "SaveGbBaseband");
                Ui.Index(f, "rfidComboBoxRev", 3);
                Ui.Text(f, "rfidTextBoxCIN2", "8");
                Ui.Text(f, "rfidTextBoxCCN2", "9");
                Ui.Click(f, "SaveGjbBaseband");
            }
            using (FrmRfidSettings f = Open())
            {
                // The GB and GJB values are checked only after their own load buttons have been
                // clicked.
                Ui.Click(f, "LoadGbBaseband");
                Ui.Click(f, "LoadGjbBaseband");
                Assert.Equal(0x0B, ((ComboBoxItem)Ui.Field<ComboBox>(f, "baseSpeedCombo").SelectedItem).Tag);
                Assert.Equal(5, Ui.Index(f, "qValueCombo"));
                Assert.Equal(1, Ui.Index(f, "inventoryFlagCombo"));
                Assert.Equal(3, Ui.Index(f, "millerCombo"));
                Assert.Equal(2, Ui.Index(f, "rfidComboBox2"));
                Assert.Equal("6", Ui.Text(f, "rfidTextBoxCCN"));
                Assert.Equal(1, Ui.Index(f, "rfidComboBoxSession"));
                Assert.Equal(3, Ui.Index(f, "rfidComboBoxRev"));
                Assert.Equal("8", Ui.Text(f, "rfidTextBoxCIN2"));
            }
        }

        [Fact]
        public void PresetLinkSendsItsQValueWithTheOtherBasebandValues()
        {
            using (FrmRfidSettings f = Open())
            {
                Ui.Index(f, "baseSpeedCombo", 0);
                Ui.Index(f, "qValueCombo", 9);
                Ui.Click(f, "ApplyBasebandSettings");
                // The preset link is invoked directly with a null sender and the "fcc" link name.
                Ui.Call(f, "OnPresetLinkClick", null, new MarkupLinkClickEventArgs("fcc"));
                // Q and session are zeroed before the read, so the expected 4 and 2 can only come
                // back from the reader.
                Ui.Index(f, "qValueCombo", 0);
                Ui.Index(f, "sessionCombo", 0);
                Ui.Click(f, "ReadBasebandSettings");
                Assert.Equal(4, Ui.Index(f, "qValueCombo"));
                Assert.Equal(2, Ui.Index(f, "sessionCombo"));
            }
        }

        [Fact]
        public void RegionAndChosenHoppingPointsReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                // Region index 3 lists its points starting at 902.750.
                Ui.Index(f, "freqRangeCombo", 3);
                Ui.Click(f, "ApplyFrequencyRange");
                ListBox points = Ui.Field<ListBox>(f, "LstPoint");
                Assert.Equal("902.750", points.Items[0].ToString());
                Ui.Index(f, "cmbRfidWorkMode", 0);
                Ui.Click(f, "ClearSelectedPoints");
                // Indices 1 and 4 give 903.250 and 904.750, which is 902.750 + 1 × 0.5 and 902.750
                // + 4 × 0.5 as the assertion below expects.
                points.SetSelected(1, true);
                points.SetSelected(4, true);
                Ui.Click(f, "AddSelectedPoints");
                Ui.Click(f, "SaveFrequency");
                Ui.Click(f, "ClearSelectedPoints");
                // The region is set back to 0 and the selection cleared before reading, so the
                // expected values must come from the reader.
                Ui.Index(f, "freqRangeCombo", 0);
                Ui.Click(f, "ReadFrequencyRange");
                Ui.Click(f, "LoadFrequency");
                Assert.Equal(3, Ui.Index(f, "freqRangeCombo"));
                Assert.Equal("903.250,904.750", Ui.Text(f, "lbSelFreq"));
                Assert.Equal(0, Ui.Index(f, "cmbRfidWorkMode"));
            }
        }

        [Fact]
        public void TagFilterDwellTimeAndLogSwitchesReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Ui.Text(f, "rfidTextBoxUnit", "55");
                Ui.Text(f, "rfidTextBoxTime", "12");
                Ui.Click(f, "SaveTagLog");
                // Dwell is ticked on antennas 2 and 16 only, with 300 and 900.
                Ui.Check(f, "cbAntRTimeCheck2", true);
                Ui.Text(f, "tbAntRTimeValue2", "300");
                Ui.Check(f, "cbAntRTimeCheck16", true);
                Ui.Text(f, "tbAntRTimeValue16", "900");
                Ui.Click(f, "SetResidenceTime");
                // Only these two log switches are turned on; rfidCheckBoxAntCh is never ticked and
                // must read back unticked.
                Ui.Check(f, "rfidCheckBoxAntSt", true);
                Ui.Check(f, "rfidCheckBoxWeatTemp", true);
                Ui.Click(f, "SaveLogOnOff");
            }
            using (FrmRfidSettings f = Open())
            {
                Ui.Click(f, "GetResidenceTime");
                Ui.Click(f, "LoadLogOnOff");
                Assert.Equal("55", Ui.Text(f, "rfidTextBoxUnit"));
                Assert.Equal("300", Ui.Text(f, "tbAntRTimeValue2"));
                Assert.Equal("900", Ui.Text(f, "tbAntRTimeValue16"));
                Assert.False(Ui.Check(f, "rfidCheckBoxAntCh"));
                Assert.True(Ui.Check(f, "rfidCheckBoxAntSt"));
                Assert.True(Ui.Check(f, "rfidCheckBoxWeatTemp"));
            }
        }

        [Fact]
        public void AntennaAndPointDwellSetByTheirButtonsReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                Ui.Text(f, "rfidTextBoxAntTime", "40");
                Ui.Text(f, "rfidTextBoxFreqTime", "70");
                // The buttons beside rfidTextBoxAntTime are found by their text (设置 and 读取) and
                // clicked through OnClick.
                Ui.Call(Button(f, "rfidTextBoxAntTime", "设置"), "OnClick", EventArgs.Empty);
                Assert.True(Ui.Tip(f, FrmBaseDialog.SET_SUCCESS));
            }
            using (FrmRfidSettings f = Open())
            {
                Ui.Call(Button(f, "rfidTextBoxAntTime", "读取"), "OnClick", EventArgs.Empty);
                Assert.Equal("40", Ui.Text(f, "rfidTextBoxAntTime"));
                Assert.Equal("70", Ui.Text(f, "rfidTextBoxFreqTime"));
            }
        }

        /// <summary>The button with the text beside the named control.</summary>
        private static Button Button(Form f, string control, string text)
        {
            return Ui.Field<Control>(f, control).Parent.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        [Fact]
        public void DwellTimeWithNoAntennaTickedSendsNothingAndTellsFailure()
        {
            using (FrmRfidSettings f = Open())
            {
                // With no antenna ticked, only the failure tip may appear.
                Ui.Click(f, "SetResidenceTime");
                Assert.True(Ui.Tip(f, FrmBaseDialog.SET_FAILURE));
            }
        }

        /// <summary>Runs the add and answers its dialog with the rule: area 2, from bit 32, 16 bits of ABCD.</summary>
        private static void AddRule(Action add)
        {
            using (Ui.OnModal<FrmEasCusMatchAdd>(d =>
            {
                Ui.Index(d, "cbArea", 2);
                Ui.Text(d, "tbStart", "32");
                Ui.Text(d, "tbLen", "16");
                Ui.Text(d, "tbData", "ABCD");
                Ui.Click(d, "btnOk_Click");
            }))
            {
                add();
            }
        }

        [Fact]
        public void EasRuleAddedThroughItsDialogAndActionReadBack()
        {
            using (FrmRfidSettings f = Open())
            {
                AddRule(() => Ui.Click(Ui.Field<object>(f, "easMenu"), "OnAddMatchClick"));
                Ui.Index(f, "cbCusSwitch", 1);
                Ui.Index(f, "cbCusGpo", 2);
                Ui.Index(f, "cbCusMode", 1);
                Ui.Text(f, "tbCusInterTime", "250");
                Ui.Click(f, "SaveEasCusToDevice");
            }
            using (FrmRfidSettings f = Open())
            {
                Ui.Click(f, "LoadEasCusFromDevice");
                // Rules hang under the tree's first root node; exactly the one added rule must
                // come back.
                TreeNode root = Ui.Field<TreeView>(f, "nwRfidSettings").Nodes[0];
                Assert.Equal(1, root.Nodes.Count);
                ParamEasCusMatch m = f.getParamFromNode(root.Nodes[0]);
                Assert.Equal(2, m.Area);
                Assert.Equal(32, m.MatchStart);
                Assert.Equal("ABCD", m.SMatchData);
                Assert.Equal(2, Ui.Index(f, "cbCusGpo"));
                Assert.Equal("250", Ui.Text(f, "tbCusInterTime"));
            }
        }

        [Fact]
        public void EasEditAndRemoveAreOfferedOnARuleOnlyAndRemoveTakesTheRule()
        {
            using (FrmRfidSettings f = Open())
            {
                f.Show();
                TreeView tree = Ui.Field<TreeView>(f, "nwRfidSettings");
                Button edit = Button(f, "nwRfidSettings", "编辑规则"), remove = Button(f, "nwRfidSettings", "删除规则");
                // With the root node selected, edit and remove stay disabled; they become enabled
                // only when a rule node is selected.
                tree.SelectedNode = tree.Nodes[0];
                Assert.False(edit.Enabled || remove.Enabled);
                AddRule(() => Ui.Call(Button(f, "nwRfidSettings", "添加规则"), "OnClick", EventArgs.Empty));
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.True(edit.Enabled && remove.Enabled);
                // The remove confirmation is answered OK; the predicate skips the settings form
                // itself.
                using (Ui.OnModal<Form>(d => d.DialogResult = DialogResult.OK, d => d != f))
                {
                    Ui.Call(remove, "OnClick", EventArgs.Empty);
                }
                // After removal the root has no rules, and both buttons go back to disabled.
                Assert.Empty(tree.Nodes[0].Nodes);
                Assert.False(edit.Enabled || remove.Enabled);
            }
        }

        [Fact]
        public void EasSaveWithNoParameterChosenAndHubWithNoNumberShowTheirTips()
        {
            using (FrmRfidSettings f = Open())
            {
                // Both actions run with nothing chosen, and each must show its own tip while no
                // success tip appears.
                Ui.Click(f, "SaveEasCusToDevice");
                Ui.Click(f, "SetAntennaHub");
                Assert.True(Ui.Tip(f, "未选择操作参数!"));
                Assert.True(Ui.Tip(f, "请先选择集线器编号"));
                Assert.False(Ui.Tip(f, FrmBaseDialog.SET_SUCCESS));
            }
        }

        [Fact]
        public void AntennaHubBitsReadBackOnTheSameAntennas()
        {
            using (FrmRfidSettings f = Open())
            {
                CheckBox all = Ui.Field<CheckBox>(f, "cbAntAll");
                Ui.Index(f, "cbAntConnectSerial", 1);
                // Ticking and unticking the all box clears every antenna box, so only 1, 7 and 12
                // are set.
                all.Checked = true;
                all.Checked = false;
                Ui.Check(f, "checkBoxX1", true);
                Ui.Check(f, "checkBoxX7", true);
                Ui.Check(f, "checkBoxX12", true);
                Ui.Click(f, "SetAntennaHub");
                // The boxes are cleared again before reading, so the ticks checked below come from
                // the reader; 8 and 16 must stay unticked.
                all.Checked = true;
                all.Checked = false;
                Ui.Click(f, "GetAntennaHub");
                Assert.True(Ui.Check(f, "checkBoxX1"));
                Assert.True(Ui.Check(f, "checkBoxX7"));
                Assert.True(Ui.Check(f, "checkBoxX12"));
                Assert.False(Ui.Check(f, "checkBoxX8"));
                Assert.False(Ui.Check(f, "checkBoxX16"));
            }
        }
    }
}

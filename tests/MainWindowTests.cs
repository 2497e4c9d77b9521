/*
 * Tests start-up from the splash screen into the main window and the wiring of buttons, keys,
 * protocol, mode and antenna controls to the window's handlers and group-box Tag values. The first
 * test restores the run mode and current directory it changes in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void SplashOpensTheMainWindowWhichAsksForAConnectionWhenShown()
        {
            string dir = Environment.CurrentDirectory;
            string runMode = AppConfigControl.Instance.RunMode;
            bool asked = false;
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AppConfigControl.Instance.RunMode = "";
                SplashScreenForm splash = new SplashScreenForm();
                // Reading Handle creates the splash window's handle without showing it.
                _ = splash.Handle;
                // The connect dialog is cancelled; a repeat-run question (another copy running) is answered OK.
                using (Ui.OnModal<Form>(f =>
                {
                    // |= keeps asked true once the connect dialog has appeared, whatever dialogs
                    // follow.
                    asked |= f is FrmCreateClient;
                    f.DialogResult = f is FrmCreateClient ? DialogResult.Cancel : DialogResult.OK;
                }))
                {
                    Ui.Call(splash, "ThreadWorker");
                    Ui.Click(splash, "timerBlueStrip_Tick");
                }
                // Single fails unless exactly one visible main window was opened.
                MainFormV4 main = Application.OpenForms.OfType<MainFormV4>().Single(f => f.Visible);
                Assert.False(splash.Visible);
                Assert.True(asked);
                Assert.NotEqual("MainFormV4", main.Text);
                // The started window's workers run on: it is released, not disposed.
                main.Hide();
                Ui.Release(main);
                splash.Dispose();
            }
            finally
            {
                AppConfigControl.Instance.RunMode = runMode;
                Environment.CurrentDirectory = dir;
            }
        }

        [Fact]
        public void ButtonsBoxesAndKeysReachTheirHandlers()
        {
            using (MainFormV4 form = new MainFormV4())
            {
                // The not-connected tip shows that a handler ran.
                Ui.Field<ToolStripButton>(form, "optionButton1").PerformClick();
                Assert.True(Ui.Tip(form, Ui.Msg(256)));
                Ui.ClearTips(form);
                Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.P));
                Assert.True(Ui.Tip(form, Ui.Msg(256)));

                GroupBox protocols = Ui.Field<GroupBox>(form, "inventoryModeControl");
                string[] names = { "EPC", "6B", "GB", "GJB", "TL", "6D" };
                // Going backwards makes each choice differ from the one before it and ends on EPC;
                // the group's Tag holds the chosen index as text.
                for (int i = 5; i >= 0; i--)
                {
                    Ui.Protocol(form, names[i]);
                    Assert.Equal(i.ToString(), protocols.Tag);
                }
                GroupBox modes = Ui.Field<GroupBox>(form, "inventoryModeHolder");
                modes.Controls.OfType<RadioButton>().Single(r => (string)r.Tag == "0").Checked = true;
                Assert.Equal("0", modes.Tag);

                Assert.Equal(32, Ui.Antennas(form).Count());
                Ui.Antenna(form, 3).Checked = true;
                Ui.Antenna(form, 32).Checked = true;
                // Antennas 1, 3 and 32 map to bits 0, 2 and 31, so the Tag must be the decimal
                // text of 1 | 4 | 0x80000000, which is 2147483653.
                Assert.Equal((1u | 4u | 0x80000000u).ToString(), Ui.Field<GroupBox>(form, "antennaControl").Tag);
            }
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class MainWindowTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        // The not-connected tip (a toast label on the window) shows that a handler ran.
        private static bool ShowsNotConnected(Form form)
        {
            return form.Controls.OfType<Label>().Any(l => l.Text == RCL.Val(ResourceStrings.Messages.BmDbNlrLi89(256)));
        }

        [Fact]
        public void SplashOpensTheMainWindowWhichAsksForAConnectionWhenShown()
        {
            string dir = Environment.CurrentDirectory;
            string runMode = AppConfigControl.Instance.RunMode;
            bool asked = false;
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // The connect dialog is cancelled; a repeat-run question (another copy running) is answered OK.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    asked |= f is FrmCreateClient;
                    f.DialogResult = f is FrmCreateClient ? DialogResult.Cancel : DialogResult.OK;
                }
            };
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AppConfigControl.Instance.RunMode = "";
                SplashScreenForm splash = new SplashScreenForm();
                _ = splash.Handle;
                closer.Start();
                Call(splash, "ThreadWorker");
                Call(splash, "timerBlueStrip_Tick", null, EventArgs.Empty);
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
                closer.Dispose();
                AppConfigControl.Instance.RunMode = runMode;
                Environment.CurrentDirectory = dir;
            }
        }

        [Fact]
        public void ButtonsBoxesAndKeysReachTheirHandlers()
        {
            using (MainFormV4 form = new MainFormV4())
            {
                Field<ToolStripButton>(form, "optionButton1").PerformClick();
                Assert.True(ShowsNotConnected(form));
                form.Controls.OfType<Label>().ToList().ForEach(l => l.Dispose());
                Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.P));
                Assert.True(ShowsNotConnected(form));

                GroupBox protocols = Field<GroupBox>(form, "inventoryModeControl");
                string[] names = { "EPC", "6B", "GB", "GJB", "TL", "6D" };
                for (int i = 5; i >= 0; i--)
                {
                    protocols.Controls.OfType<RadioButton>().Single(r => r.Text == names[i]).Checked = true;
                    Assert.Equal(i.ToString(), protocols.Tag);
                }
                GroupBox modes = Field<GroupBox>(form, "inventoryModeHolder");
                modes.Controls.OfType<RadioButton>().Single(r => (string)r.Tag == "0").Checked = true;
                Assert.Equal("0", modes.Tag);

                GroupBox antennas = Field<GroupBox>(form, "antennaControl");
                CheckBoxX[] boxes = antennas.Controls.OfType<Control>().SelectMany(p => p.Controls.OfType<Control>())
                    .SelectMany(p => p.Controls.OfType<CheckBoxX>()).ToArray();
                Assert.Equal(32, boxes.Length);
                boxes.Single(b => b.Text == "天线3").Checked = true;
                boxes.Single(b => b.Text == "天线32").Checked = true;
                Assert.Equal((1u | 4u | 0x80000000u).ToString(), antennas.Tag);
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 11: reader maintenance (upgrade, cache, custom command, pass-through, reader info).
    /// </summary>
    public class MaintenanceTests
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static bool TipShown(Form form, string text)
        {
            for (int i = 0; i < 50; i++)
            {
                if (form.Controls.Cast<Control>().Any(c => c.Text == text))
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        [Theory]
        [InlineData(2888)]
        [InlineData(2898)]
        public void UpgradeOfEitherKindRefusesEmptyPathAndFilesOf100MB(int kind)
        {
            string big = Path.GetTempFileName();
            try
            {
                using (FileStream stream = new FileStream(big, FileMode.Open))
                {
                    stream.SetLength(104857600);
                }
                // The kind as the main window passes it (linkLiteOS_Click, UpgradeWindowClick).
                using (FrmUpgrade form = new FrmUpgrade(null, ResourceStrings.Lookup.Get(kind)))
                {
                    MethodInfo click = typeof(FrmUpgrade).GetMethod("btnUpgrade_Click", All);
                    click.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.True(TipShown(form, "L97638"));
                    ((TextBox)typeof(FrmUpgrade).GetField("txtFilePath", All).GetValue(form)).Text = big;
                    click.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.True(TipShown(form, "L97426"));
                }
            }
            finally
            {
                File.Delete(big);
            }
        }
    }
}

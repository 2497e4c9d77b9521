using System;
using System.IO;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Issue 11: reader maintenance (upgrade, cache, custom command, pass-through, reader info).
    /// </summary>
    public class MaintenanceTests
    {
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
                    Ui.Click(form, "btnUpgrade_Click");
                    Assert.True(Ui.Tip(form, "L97638", 5000));
                    Ui.Text(form, "txtFilePath", big);
                    Ui.Click(form, "btnUpgrade_Click");
                    Assert.True(Ui.Tip(form, "L97426", 5000));
                }
            }
            finally
            {
                File.Delete(big);
            }
        }
    }
}

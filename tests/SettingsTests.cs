/*
 * Writes a setting through the shared configuration object and expects both a fresh instance and
 * the text of config.xml under the root path to carry it, after an emptied file first reads the
 * unknown key as an empty string.
 */
using System.IO;
using DrataVel.Reader.Demo.Config;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ValueWrittenIsReadBackFromConfigFileAndUnknownKeyReadsEmpty()
        {
            string file = AppConfigControl.Instance.RootPath + "config.xml";
            string saved = File.ReadAllText(file);
            try
            {
                File.WriteAllText(file, "<config></config>");
                Assert.Equal("", AppConfigControl.Instance.RunMode);
                AppConfigControl.Instance.RunMode = "TagInventory";
                Assert.Equal("TagInventory", new AppConfigControl().RunMode);
                Assert.Contains("name=\"run_mode\" value=\"TagInventory\"", File.ReadAllText(file));
            }
            finally
            {
                // Puts the saved file back even when an assertion fails.
                File.WriteAllText(file, saved);
            }
        }
    }
}

using System;
using System.IO;
using System.Reflection;

namespace DrataVel.Reader.Demo.Helper
{
    public static class WinFormUtils
    {
        private static FileStream runLock;

        /// <summary>
        /// True when another copy of this program already runs. The first copy holds a lock on a
        /// file in the temp folder for as long as it lives.
        /// </summary>
        public static bool CheckRepeatRun()
        {
            if (runLock != null)
            {
                return false;
            }
            FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), "DrataVel.Reader.Demo.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
                runLock = stream;
                return false;
            }
            catch (IOException)
            {
                stream.Dispose();
                return true;
            }
        }

        public static string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace DrataVel.Reader.Demo.Helper
{
    public static class WinFormUtils
    {
        private static FileStream runLock;

        /// <summary>
        /// True when another copy of this program already runs. The first copy holds a lock on a
        /// file in the temp folder for as long as it lives. A copy that is ending, as in the program's
        /// own restart, lets go of it within about a second, so the lock is tried for a few seconds.
        /// </summary>
        public static bool CheckRepeatRun()
        {
            if (runLock != null)
            {
                return false;
            }
            FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), "DrataVel.Reader.Demo.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            DateTime giveUp = DateTime.Now.AddSeconds(3);
            while (true)
            {
                try
                {
                    stream.Lock(0, 1);
                    runLock = stream;
                    return false;
                }
                catch (IOException)
                {
                    if (DateTime.Now > giveUp)
                    {
                        stream.Dispose();
                        return true;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        public static string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}

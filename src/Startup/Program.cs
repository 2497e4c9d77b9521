/*
 * Sets the current thread's culture from the configured language, then runs the splash form as the
 * main form of the message loop. Any exception escaping startup is written to the console with its
 * stack trace.
 */
using DrataVel.Reader.Demo;
using DrataVel.Reader.Demo.Config;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Startup
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {

            try
            {

                // The trimmed setting is compared with one value, and a match also calls
                // RCL.SetCurrentCulture. SplashScreenForm.OpenFrms repeats this choice on its
                // worker thread.
                if (AppConfigControl.Instance.Language.Trim().Equals("6CF706BA005619F3"))
                {
                    DrataVel.Reader.Language.RCL.SetCurrentCulture("6CF706BA005619F3");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("6CF706BA005619F3");
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("6CF706BA005619F3");
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("8DB2C3730B0994BB");
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("8DB2C3730B0994BB");
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Blocks until the splash form closes or Application.Exit is called.
                Application.Run(new SplashScreenForm());
            }
            catch (Exception ex)
            {
                Console.WriteLine("6B252002BFC360094BE626118E15363E230F809C92946E83" + ex.Message + "0524A0C3FE4B65DE15232F73358879CD" + ex.StackTrace);
            }
        }
    }
}

/*
 * Entry point that picks English or Chinese culture from the configured language and runs
 * SplashScreenForm as the message loop. Any exception is written to the console. A clipboard
 * helper formats EPC text.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AppHost;
using DrataVel.Reader.Demo;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Language;

namespace Startup
{
	internal static class AppLauncher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main()
		{
			try
			{
				// Only "en-US" after trimming selects English, and RCL is switched only in that
				// case. Every other value gets zh-CN.
				if (AppConfigControl.Instance.Language.Trim().Equals("en-US"))
				{
					RCL.SetCurrentCulture("en-US");
					Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				}
				else
				{
					Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
				}
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new SplashScreenForm());
			}
			catch (Exception ex)
			{
				Console.WriteLine("AppError :" + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Cuts the EPC text into 4-character pieces, each written as "EPC":piece", with a line
		/// break after every 8th piece. For example, 36 characters give 9 pieces and a break after
		/// the 8th, then the last comma is trimmed and "]" appended. The result is set only if
		/// ROMID is present. The method then waits for a key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CopyEpcList()
		{
			string resultString = "AppClipBoard :" + Environment.NewLine;
			if (ClipboardService.GetInstance().HasString("EPC"))
			{
				string stringData = ClipboardService.GetInstance().Get().Trim();
				ClipboardService.GetInstance().Clear();
				if (!string.IsNullOrEmpty(stringData))
				{
					int i = 0;
					while (i < stringData.Length)
					{
						resultString = resultString + "\"EPC\":" + stringData.Substring(i, 4) + "\",";
						i += 4;
						if (i / 4 % 8 == 0)
						{
							resultString += Environment.NewLine;
						}
					}
					resultString = resultString.TrimEnd(',');
					resultString += "]";
				}
			}
			if (ClipboardService.GetInstance().Contains("ROMID"))
			{
				ClipboardService.GetInstance().Set(resultString);
				ClipboardService.GetInstance().Clear();
			}
			Console.ReadKey();
		}
	}
}

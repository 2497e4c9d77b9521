/*
 * Splash window whose timer grows a strip and, once the strip passes a random width, starts a
 * one-time start-up worker on a pool thread. The worker sets the culture and asks on the UI thread
 * whether to continue if WinFormUtils.CheckRepeatRun reports another instance. It then sets
 * changedSvc or changedTag from the run mode. The timer tick reads these flags, opens
 * FrmPerformance or MainFormV4, and hides the splash.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo
{
	public class SplashScreenForm : Form
	{
		private bool isRepeatRun;

		private bool changedTag;

		private bool changedSvc;

		private System.ComponentModel.IContainer components;

		private Panel panel1;

		private Panel panelStrip;

		private System.Windows.Forms.Timer timerBgStrip;

		private LabelX labelxWelcome1;

		private LabelX labelxWelcome2;

		private LabelX labelxCopyright;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SplashScreenForm()
		{
			InitializeComponent();
			DoubleBuffered = true;
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			// If the configuration cannot be read, the labels keep their designer text.
			try
			{
				labelxWelcome1.Text = AppConfigControl.Instance.WelcomeMsg1;
				labelxWelcome2.Text = AppConfigControl.Instance.WelcomeMsg2;
				labelxCopyright.Text = AppConfigControl.Instance.Copyright;
			}
			catch
			{
			}
			labelxWelcome1.Visible = true;
			labelxWelcome2.Visible = true;
			labelxCopyright.Visible = true;
			// The path is relative to the working directory, and Image.FromFile throws if the file
			// is missing.
			BackgroundImage = Image.FromFile("Resources/专业版页面.jpg");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SplashScreenForm_Shown(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timerBlueStrip_Tick(object sender, EventArgs e)
		{
			panelStrip.Width += 3;
			// Next(1, 10) yields 1 to 9, so the threshold falls between 100 and 420 and is redrawn
			// on every tick. For example, a draw of 3 gives 180.
			int strip = new Random().Next(1, 10) * 40 + 60;
			// isRepeatRun ensures the worker is queued only once, even though the strip wraps and
			// crosses thresholds again.
			if (panelStrip.Width >= strip && !isRepeatRun)
			{
				ThreadPool.QueueUserWorkItem(StartWorker);
				isRepeatRun = true;
			}
			if (panelStrip.Width >= 600)
			{
				panelStrip.Width = 20;
			}
			if (changedSvc)
			{
				// Stopping the timer first keeps the window from being opened again by a tick that
				// runs while the new window shows a dialog.
				timerBgStrip.Stop();
				panelStrip.Width = 600;
				FrmPerformance mainform = new FrmPerformance();
				mainform.Show();
				Hide();
				base.WindowState = FormWindowState.Minimized;
			}
			if (changedTag)
			{
				timerBgStrip.Stop();
				panelStrip.Width = 600;
				MainFormV4 mainform2 = new MainFormV4();
				mainform2.Show();
				Hide();
				base.WindowState = FormWindowState.Minimized;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ThreadWorker()
		{
			string lang = AppConfigControl.Instance.Language;
			string caption = "提示";
			string msg = "有其他窗口正在使用";
			// This culture applies only to this pool thread and chooses the prompt text.
			if (lang.Trim().Equals("en-US"))
			{
				RCL.SetCurrentCulture("en-US");
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				caption = "Prompt";
				msg = "Other windows are being used";
			}
			else
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
			}
			// Cancel quits the application. OK carries on and opens a window anyway. The question
			// is asked on the UI thread, which owns the windows.
			if (WinFormUtils.CheckRepeatRun())
			{
				DialogResult dialogResult = (DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, Process.GetCurrentProcess().ProcessName + msg, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)));
				if (DialogResult.Cancel == dialogResult)
				{
					Invoke(new MethodInvoker(Application.Exit));
					return;
				}
			}
			string runMode = "";
			try
			{
				runMode = AppConfigControl.Instance.RunMode;
			}
			catch
			{
			}
			// "TagInventory" opens FrmPerformance. Any other value opens MainFormV4, including the
			// empty default used when RunMode throws. After Cancel neither flag is set, so the
			// tick opens nothing.
			if (runMode.Equals("TagInventory"))
			{
				changedTag = false;
				changedSvc = true;
			}
			else
			{
				changedSvc = false;
				changedTag = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideWindow()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelStrip = new System.Windows.Forms.Panel();
			this.timerBgStrip = new System.Windows.Forms.Timer(this.components);
			this.labelxWelcome1 = new DevComponents.DotNetBar.LabelX();
			this.labelxWelcome2 = new DevComponents.DotNetBar.LabelX();
			this.labelxCopyright = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.FromArgb(57, 57, 58);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 288);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 12);
			this.panel1.TabIndex = 1;
			this.panelStrip.BackColor = System.Drawing.Color.FromArgb(53, 143, 254);
			this.panelStrip.Location = new System.Drawing.Point(0, 288);
			this.panelStrip.Name = "panelStrip";
			this.panelStrip.Size = new System.Drawing.Size(30, 12);
			this.panelStrip.TabIndex = 2;
			this.timerBgStrip.Enabled = true;
			this.timerBgStrip.Interval = 15;
			this.timerBgStrip.Tick += new System.EventHandler(this.timerBlueStrip_Tick);
			this.labelxWelcome1.BackColor = System.Drawing.Color.Transparent;
			this.labelxWelcome1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelxWelcome1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelxWelcome1.FontBold = true;
			this.labelxWelcome1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.labelxWelcome1.ImageTextSpacing = 0;
			this.labelxWelcome1.Location = new System.Drawing.Point(82, 71);
			this.labelxWelcome1.Name = "labelxWelcome1";
			this.labelxWelcome1.Size = new System.Drawing.Size(459, 52);
			this.labelxWelcome1.TabIndex = 3;
			this.labelxWelcome1.Text = "欢迎使用";
			this.labelxWelcome1.Visible = false;
			this.labelxWelcome2.BackColor = System.Drawing.Color.Transparent;
			this.labelxWelcome2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelxWelcome2.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelxWelcome2.FontBold = true;
			this.labelxWelcome2.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.labelxWelcome2.Location = new System.Drawing.Point(82, 134);
			this.labelxWelcome2.Name = "labelxWelcome2";
			this.labelxWelcome2.Size = new System.Drawing.Size(459, 32);
			this.labelxWelcome2.TabIndex = 3;
			this.labelxWelcome2.Text = "欢迎使用";
			this.labelxWelcome2.Visible = false;
			this.labelxCopyright.BackColor = System.Drawing.Color.Transparent;
			this.labelxCopyright.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelxCopyright.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelxCopyright.ForeColor = System.Drawing.Color.DarkGray;
			this.labelxCopyright.Location = new System.Drawing.Point(0, 256);
			this.labelxCopyright.Name = "labelxCopyright";
			this.labelxCopyright.Size = new System.Drawing.Size(600, 32);
			this.labelxCopyright.TabIndex = 3;
			this.labelxCopyright.Text = "欢迎使用";
			this.labelxCopyright.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelxCopyright.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(600, 300);
			this.Controls.Add(this.labelxCopyright);
			this.Controls.Add(this.labelxWelcome2);
			this.Controls.Add(this.labelxWelcome1);
			this.Controls.Add(this.panelStrip);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreenForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreenForm";
			this.Shown += new System.EventHandler(this.SplashScreenForm_Shown);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartWorker(object state)
		{
			ThreadWorker();
		}
	}
}

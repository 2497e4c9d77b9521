/*
 * Shows a borderless splash window whose loading bar grows on a 15 ms timer until a thread-pool
 * work item picks the next window. The timer handler queues OpenFrms once, when the bar first
 * passes a randomly drawn width. OpenFrms sets the culture, asks whether to continue if
 * CheckRepeatRun reports true, reads the run mode and raises one of two flags. The next tick that
 * sees a flag opens FrmPerformance or MainForm, hides this form and stops the timer.
 */
using DevComponents.DotNetBar;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Helper;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using DrataVel.Reader.Language;


namespace DrataVel.Reader.Demo
{
    public class SplashScreenForm : Form
    {
        /// <summary>
        /// Set once OpenFrms has been queued, so later ticks past the threshold do not queue it
        /// again.
        /// </summary>
        bool IsStop = false;
        /// <summary>
        /// Written by OpenFrms on a thread-pool thread and polled by the timer handler on the UI
        /// thread; OpenFrms sets one of this pair true and the other false.
        /// </summary>
        bool isWindowUsed = false;
        bool exeRun = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlbottom;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Timer tmrSplash;
        private DevComponents.DotNetBar.LabelX lbWelcomeMsg2;
        private DevComponents.DotNetBar.LabelX lbWelcomeMsg1;
        private DevComponents.DotNetBar.LabelX lbWelcomeMsg3;

        public SplashScreenForm()
        {
            InitializeComponent();
            //以下代码将窗口设置成双缓冲模式，解决加载闪烁
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Configured texts replace the designer defaults; if reading the configuration throws,
            // the designer texts stay.
            try
            {
                lbWelcomeMsg2.Text = AppConfigControl.Instance.WelcomeMsg1;
                lbWelcomeMsg1.Text = AppConfigControl.Instance.WelcomeMsg2;      
                lbWelcomeMsg3.Text = AppConfigControl.Instance.Copyright; 
            }
            catch  { }
            
            lbWelcomeMsg1.Visible = true;
            lbWelcomeMsg2.Visible = true;
            lbWelcomeMsg3.Visible = true;
            // Loaded outside the try block, so a failure to read the image file propagates out of
            // the constructor.
            this.BackgroundImage = System.Drawing.Image.FromFile("71600637D18A189CCAC00C7129704B4B32CC09E1C9259C1E1087FB604923C69A");
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenWindow(object sender, EventArgs e)
        {
        }


        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrSplash_Tick(object sender, EventArgs e)
        {
            // The bar grows 3 px per tick and the threshold is redrawn every tick: Next(1, 10)
            // gives 1 to 9, so loadWidth is 100 to 420. Starting at 30 px, OpenFrms can be queued
            // after 24 ticks (width 102) and is queued by the time the width reaches 420.
            this.pnlLoading.Width += 3;
            Int32 loadWidth = new Random().Next(1, 10) * 40 + 60;
            if (pnlLoading.Width >= loadWidth && !IsStop)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(OpenFrms));
                IsStop = true;
            }
            // Wraps the bar back to 20 px so it keeps animating while OpenFrms is still running,
            // for example while its message box is open.
            if (pnlLoading.Width >= 600)
            {
                pnlLoading.Width = 20;
            }
            // The chosen form is shown and the splash is only hidden: it is the form passed to
            // Application.Run, and closing it would end the message loop.
            if (isWindowUsed)
            {
                pnlLoading.Width = 600;
                FrmPerformance NewForm = new FrmPerformance();
                NewForm.Show();
                this.Hide();
                this.WindowState = FormWindowState.Minimized;
                tmrSplash.Stop();
            }
            if (exeRun)
            {
                pnlLoading.Width = 600;
                MainForm NewForm = new MainForm();
                NewForm.Show();
                this.Hide();
                this.WindowState = FormWindowState.Minimized;
                tmrSplash.Stop();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; culture set here applies to that thread only.
        /// </summary>
        private void OpenFrms(object c)
        {
            string culture = AppConfigControl.Instance.Language;
            string titleMsg = "63C072DA624ABB423E1D3BE4AE734FCB";
            string runMsg = "DCDCA4D2FB25F13CB4DEB88BDCA0B5E7";
            if (culture.Trim().Equals("6CF706BA005619F3"))
            {
                RCL.SetCurrentCulture("6CF706BA005619F3");
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("6CF706BA005619F3");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("6CF706BA005619F3");
                titleMsg = "F2EF837A8FDA92340A5ACBB981BD5E18";
                runMsg = "3062F2522A80B15B51812BB27D5F7409A599159A8C03C78E";
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("8DB2C3730B0994BB");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("8DB2C3730B0994BB");
            }
            // If CheckRepeatRun returns true the user is asked to continue; Cancel exits and
            // returns before either flag is set, so the timer never opens a form.
            if (WinFormUtils.CheckRepeatRun())
            {
                DialogResult result = MessageBox.Show(Process.GetCurrentProcess().ProcessName + runMsg, titleMsg,
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DialogResult.Cancel == result)
                {
                    Application.Exit();
                    return;
                }
            }


            // Starts empty so that if reading RunMode throws, the comparison below fails and
            // MainForm is chosen.
            string run_mode = "";
            try
            {
                run_mode = AppConfigControl.Instance.RunMode;
            }
            catch { }
            if (run_mode.Equals("60182398B227F445C3EB1D91B058F4F9"))
            {
                exeRun = false;
                isWindowUsed = true;
            }
            else
            {
                isWindowUsed = false;
                exeRun = true;
            }
            
        }


        public  void HideWindow()
        {
        }

        #region  Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it also releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlbottom = new System.Windows.Forms.Panel();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.tmrSplash = new System.Windows.Forms.Timer(this.components);
            this.lbWelcomeMsg2 = new DevComponents.DotNetBar.LabelX();
            this.lbWelcomeMsg1 = new DevComponents.DotNetBar.LabelX();
            this.lbWelcomeMsg3 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // pnlbottom
            // 
            this.pnlbottom.BackColor = System.Drawing.Color.FromArgb(57, 57, 58);
            this.pnlbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbottom.Location = new System.Drawing.Point(0, 288);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new System.Drawing.Size(600, 12);
            this.pnlbottom.TabIndex = 1;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(53, 143, 254);
            this.pnlLoading.Location = new System.Drawing.Point(0, 288);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(30, 12);
            this.pnlLoading.TabIndex = 2;
            // 
            // tmrSplash
            // 
            this.tmrSplash.Enabled = true;
            this.tmrSplash.Interval = 15;
            this.tmrSplash.Tick += new System.EventHandler(this.tmrSplash_Tick);
            // 
            // lbWelcomeMsg2
            // 
            this.lbWelcomeMsg2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbWelcomeMsg2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbWelcomeMsg2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeMsg2.FontBold = true;
            this.lbWelcomeMsg2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbWelcomeMsg2.ImageTextSpacing = 0;
            this.lbWelcomeMsg2.Location = new System.Drawing.Point(82, 71);
            this.lbWelcomeMsg2.Name = "lbWelcomeMsg2";
            this.lbWelcomeMsg2.Size = new System.Drawing.Size(459, 52);
            this.lbWelcomeMsg2.TabIndex = 3;
            this.lbWelcomeMsg2.Text = "国标产品测试软件";
            this.lbWelcomeMsg2.Visible = false;
            // 
            // lbWelcomeMsg1
            // 
            this.lbWelcomeMsg1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbWelcomeMsg1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbWelcomeMsg1.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeMsg1.FontBold = true;
            this.lbWelcomeMsg1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lbWelcomeMsg1.Location = new System.Drawing.Point(82, 134);
            this.lbWelcomeMsg1.Name = "lbWelcomeMsg1";
            this.lbWelcomeMsg1.Size = new System.Drawing.Size(459, 32);
            this.lbWelcomeMsg1.TabIndex = 3;
            this.lbWelcomeMsg1.Text = "DEMO SERIES 201812V01";
            this.lbWelcomeMsg1.Visible = false;
            // 
            // lbWelcomeMsg3
            // 
            this.lbWelcomeMsg3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbWelcomeMsg3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbWelcomeMsg3.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeMsg3.ForeColor = System.Drawing.Color.DarkGray;
            this.lbWelcomeMsg3.Location = new System.Drawing.Point(0, 256);
            this.lbWelcomeMsg3.Name = "lbWelcomeMsg2";
            this.lbWelcomeMsg3.Size = new System.Drawing.Size(600, 32);
            this.lbWelcomeMsg3.TabIndex = 3;
            this.lbWelcomeMsg3.Text = "示例科技有限公司©2018 SAMPLE CO.,LTD";
            this.lbWelcomeMsg3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lbWelcomeMsg3.Visible = false;
            // 
            // SplashScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.lbWelcomeMsg3);
            this.Controls.Add(this.lbWelcomeMsg1);
            this.Controls.Add(this.lbWelcomeMsg2);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlbottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreenForm";
            this.Shown += new System.EventHandler(this.OpenWindow);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

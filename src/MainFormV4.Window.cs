/*
 * Handles the main reader window's interface events, built on the DotNetBar Metro controls. Form
 * load runs Init and StartWorkerOnce, then sets either the English labels or the Chinese title
 * from the configured language; a later startup handler hides the splash window, creates a TCP
 * client, turns on double buffering for several controls, and starts the read/beep and gauge
 * updates. The tool-window handlers share the clientConn field and the readerState field: each one
 * that needs the reader checks CheckConnected and refuses while readerState is Read. Closing stops
 * a running inventory if the user agrees, closes the connection and exits the application.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Instrumentation;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Api.Enumration;
using DrataVel.Reader.Api.DAL.TransData;
using DrataVel.Reader.Api.Protocol.Gx.Exceptions;
using DevComponents.Instrumentation.Primitives;
using System.Reflection;
using DrataVel.Reader.Demo.Properties;
using System.Security.Policy;
using DevComponents.DotNetBar.Charts;

namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// 改成了metro风格
    /// </summary>
    public partial class MainFormV4 : MetroAppForm
    {
        #region "自定义方法"
        /// <summary>
        /// 设置日志报文内天线编号后的*3*的值
        /// </summary>
        /// <param name="logBaseAntChange"></param>
        public void changeAntChange(LogBaseAntChange logBaseAntChange)
        {
            // The message is logged only while the antenna-change log checkbox is ticked;
            // otherwise the event is dropped.
            if (antChangeLogCheckBox.Checked)
            {
                OnApiLogMsg(DateTimeUtils.Now + "  未连接到:" + logBaseAntChange.AntId.ToString() + "号天线上！");
            }
        }

        public void changeAntStatus(LogBaseAntStatus logBaseAntStatus)
        {
            if (logBaseAntStatus == null)
                return;
            // Status 1 turns the label red and 0 turns it green; any other status value leaves it
            // black.
            Color color = Color.Black;
            if (logBaseAntStatus.AntStatus == 1)//1断开
            {
                color = Color.Red;
            }
            else if (logBaseAntStatus.AntStatus == 0)//连接
                color = Color.Green;
            // Antenna ids 1 to 16 each map to their own checkbox, and any other id matches no
            // case, so nothing is recoloured.
            switch (logBaseAntStatus.AntId)
            {
                case 1:
                    antenna1CheckBox.TextColor = color;
                    break;
                case 2:
                    antenna2CheckBox.TextColor = color;
                    break;
                case 3:
                    antenna3CheckBox.TextColor = color;
                    break;
                case 4:
                    antenna4CheckBox.TextColor = color;
                    break;
                case 5:
                    antenna5CheckBox.TextColor = color;
                    break;
                case 6:
                    antenna6CheckBox.TextColor = color;
                    break;
                case 7:
                    antenna7CheckBox.TextColor = color;
                    break;
                case 8:
                    antenna8CheckBox.TextColor = color;
                    break;
                case 9:
                    antenna9CheckBox.TextColor = color;
                    break;
                case 10:
                    antenna10CheckBox.TextColor = color;
                    break;
                case 11:
                    antenna11CheckBox.TextColor = color;
                    break;
                case 12:
                    antenna12CheckBox.TextColor = color;
                    break;
                case 13:
                    antenna13CheckBox.TextColor = color;
                    break;
                case 14:
                    antenna14CheckBox.TextColor = color;
                    break;
                case 15:
                    antenna15CheckBox.TextColor = color;
                    break;
                case 16:
                    antenna16CheckBox.TextColor = color;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 显示一个提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void ShowTip(string msg, int delay = 2000)
        {
            // The toast is centred on this form, and delay is passed as its display time.
            ToastNotification.Show(this, msg, Properties.Resources.msg_normal, delay, eToastGlowColor.Blue, eToastPosition.MiddleCenter);
        }
        protected DialogResult ShowQuestion(string msg)
        {
            // Same dialog as Confirm: OK/Cancel with a question icon and the caption from
            // RCL.Val("提示"); callers compare the result with DialogResult.OK.
            return MessageBoxEx.Show(this, msg, RCL.Val("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 确认提示信息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public DialogResult Confirm(string msg)
        {
            return MessageBoxEx.Show(this, msg, RCL.Val("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        #endregion
        #region "控件基础方法和事件"
        /// <summary>
        /// 设置解报文错误是否打印
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnUnpackErrorCheckedChanged(object c, EventArgs e)
        {
            try
            {
                // The checkbox state goes only to a connection that already exists; when
                // clientConn is null nothing is stored, and the setting is not re-sent from here
                // later.
                if (clientConn != null)
                {
                    clientConn.setIsUnpackErrorPrint(this.optionCheck22.Checked);
                }
            }
            catch { }
        }
        /// <summary>
        /// 清空上报列表
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void ClearOutput(object c, EventArgs e)
        {
            try
            {
                // This clears only the log text box; the data grid is left as it is.
                this.logControl.Text = "";
            }
            catch { }
        }
        /// <summary>
        /// 初始化进行国际化
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object c, EventArgs e)
        {
            // Init runs before StartWorkerOnce, and both run before the title or labels are set,
            // so the language step sees controls that are already set up.
            this.Init();  //初始化界面信息     
            this.StartWorkerOnce();
            // Only the exact value "en-US" switches labels; any other value keeps the Chinese
            // title.
            if (AppConfigControl.Instance.Language.Equals("en-US"))
            {
                this.ApplyLocalizedLabels();
            }
            else
                this.UpdateTitle();
        }
        /// <summary>
        /// 中文支持
        /// </summary>
        private void UpdateTitle()
        {
            #region "设置大标题"
            string title = "盖德开发中心--GClient上位机通讯软件   " + WinFormUtils.GetAssemblyVersion();
            // AuthMode is compared by exact, case-sensitive string match, so only "True" adds the
            // authentication-mode suffix.
            if (AppConfigControl.Instance.AuthMode.Equals("True"))
            {
                title += "  (URM认证模式)";
            }
            this.Text = title;
            #endregion  
        }

        /// <summary>
        /// 英文支持
        /// </summary>
        private void ApplyLocalizedLabels()
        {
            try
            {
                #region "设置大标题"
                // The title is set before the gauge labels, so it is kept even if a later step
                // throws and the catch swallows the error.
                string title = "GClient " + WinFormUtils.GetAssemblyVersion();
                if (AppConfigControl.Instance.AuthMode.Equals("True"))
                {
                    title += "  (URM认证模式)";
                }
                this.Text = title;
                #endregion
                
                // Gauge items 0 to 4 are cast to GaugeText by index; if an item is missing or is
                // another type, the exception is swallowed and that label and the ones after it
                // keep their designer text.
                this.metroShell.SettingsButtonText = "English";
                ((GaugeText)this.gauge.GaugeItems[0]).Text = "Time/Channel";
                ((GaugeText)this.gauge.GaugeItems[1]).Text = "Time/Band";
                ((GaugeText)this.gauge.GaugeItems[2]).Text = "Time/RSSI";
                ((GaugeText)this.gauge.GaugeItems[3]).Text = "Time/Temperature";
                ((GaugeText)this.gauge.GaugeItems[4]).Text = "Time/Power";
            }
            catch { }
        }

        /// <summary>
        /// 启动完成后隐藏加载窗口并初始化界面
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void InitializeReaderView(object c, EventArgs e)
        {
            try
            {
                if (splashForm != null)
                {
                    //隐藏窗口
                    splashForm.HideWindow();
                }
                // A TCP client is created here, after the splash is hidden; any exception in this
                // try block is swallowed, and the steps after the failing one are skipped.
                GetClient(eConnectType.TCP);

                //dataGrid修改为双缓冲，防止多线程异常
                this.dataGrid.AutoGenerateColumns = false;
                // DoubleBuffered is a protected property on Control, so it can only be set from
                // outside through reflection with NonPublic | Instance binding flags.
                Type dgvType = this.dataGrid.GetType();
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.dataGrid, true, null);
                //ribbonControl修改为双缓冲，防止多线程异常
                Type ribbonBarType = this.metroShell.GetType();
                // The PropertyInfo taken from the grid's type is applied to the other controls as
                // well.
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.metroShell, true, null);
                //superTabControl修改为双缓冲，防止多线程异常
                Type superTabCotrolType = this.mainTabControl.GetType();
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.mainTabControl, true, null);
                //设置panelCmd修改为双缓冲，防止多线程异常
                Type cmdType = this.contentPanel.GetType();
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.contentPanel, true, null);
                //设置面板修改为双缓冲，防止多线程异常
                Type panelType = this.bankPanel.GetType();
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.bankPanel, true, null);
                //设置gaugeControl修改为双缓冲，防止多线程异常
                Type gaugeSTatusType = this.gauge.GetType();
                dgvType.GetProperty("DoubleBuffered",
                          BindingFlags.NonPublic | BindingFlags.Instance
                          ).SetValue(this.gauge, true, null);
                //保持读卡和beep处理
                RunKeepReadBeep();
                //更新仪表盘时间
                UpdateGauge();
            }
            catch { }
        }



        /// <summary>
        /// 关闭应用程序
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnFormClosing(object c, FormClosingEventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // The user can stop a running inventory here. If they cancel, readerState is
                    // set to Connected without calling StopInventory, and the connection is closed
                    // below either way.
                    if (readerState == eReaderState.Read)
                    {
                        if (DialogResult.OK == Confirm(RCL.Val("读取中，是否停止读取")))
                            StopInventory(null, null);
                        else
                        {
                            readerState = eReaderState.Connected;
                        }
                    }
                    // Close runs whether or not reading was stopped, so no connection is left open
                    // once the form is gone.
                    clientConn.Close();
                }

                // If Close throws, the catch skips Application.Exit. It is not called again while
                // Application.Exit or Restart closes the forms (Mono would re-enter this handler).
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    Application.Exit();
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置快捷键
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnHotKeyDown(object c, KeyEventArgs e)
        {
            // Alt+F5 must be tested before the plain F5 check further down, because that check
            // matches F5 with any modifier and would open the test window instead.
            if (e.Alt && e.KeyCode == Keys.F5)
            {
                RunPerformanceTest(null, null);
                return;
            }
            // Each matched shortcut returns at once, so a key press triggers at most one action.
            if (e.Control && e.KeyCode == Keys.P)
            {
                OpenPerformance(null, null);
                return;
            }
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.R)
            {
                // Ctrl+Alt+Shift+R saves the performance RunMode the splash reads and restarts
                // into it.
                AppConfigControl.Instance.RunMode = "TagInventory";
                // Restart relaunches the application, and the splash reads the RunMode saved just
                // before it.
                Application.Restart();
                return;
            }

            // Plain F5 and Ctrl+T both open the test window; Alt+F5 never gets here because of the
            // return above.
            if (e.KeyCode == Keys.F5 || (e.Control && e.KeyCode == Keys.T))
            {
                OpenTest(null, null);
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                if (clientConn != null)
                {
                    // The heartbeat is sent synchronously and RtCode is read once the call
                    // returns; only 0 shows a tip, and any other code gives no feedback.
                    MsgAppHeartbeat msg = new MsgAppHeartbeat();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip("心跳成功", 2000);
                    }
                }
            }
        }



        /// <summary>
        /// 启动应用程序设置
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenAppSettings(object c, EventArgs e)
        {
            // This guard is the same in every tool-window handler: CheckConnected must pass, and a
            // running read shows a tip and aborts instead of opening the window.
            if (CheckConnected()) //如果未连接或者读取中，则不执行后续操作
            {
                if (readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("读取中，请先停止"), 2000);
                    return;
                }
                // The settings window gets this form rather than the connection; it is modal, so
                // the main window is blocked until it closes.
                FrmAppSettings frmAppSettings = new FrmAppSettings(this);
                frmAppSettings.ShowDialog();
            }
        }

        /// <summary>
        /// 电子标签访问
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenRfidSettings(object c, EventArgs e)
        {
            if (CheckConnected()) //如果未连接或者读取中，则不执行后续操作
            {
                if (readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("读取中，请先停止"), 2000);
                    return;
                }

                // The connection is passed in, and ShowDialog blocks until the window closes, so
                // the user cannot start a read from the main window in the meantime.
                FrmRfidSettings frmRfidSettings = new FrmRfidSettings(clientConn);
                frmRfidSettings.ShowDialog();
            }
        }

        /// <summary>
        /// 射频典型应用
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenTypicalApp(object c, EventArgs e)
        {
            if (CheckConnected()) //如果未连接或者读取中，则不执行后续操作
            {
                if (readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("读取中，请先停止"), 2000);
                    return;
                }
                FrmTypicalApp frmTypicalApp = new FrmTypicalApp(clientConn);
                frmTypicalApp.ShowDialog();
            }

        }

        /// <summary>
        /// 读取性能测试
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenPerformance(object c, EventArgs e)
        {
            if (CheckConnected()) //如果未连接或者读取中，则不执行后续操作
            {
                if (readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("读取中，请先停止"), 2000);
                    return;
                }
                FrmPerformance frmPerformance = new FrmPerformance(clientConn);
                frmPerformance.ShowDialog();
            }
        }

        /// <summary>
        /// 性能测试
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenTest(object c, EventArgs e)
        {
            if (CheckConnected()) //如果未连接或者读取中，则不执行后续操作
            {
                if (readerState == eReaderState.Read)
                {
                    this.ShowTip(RCL.Val("读取中，请先停止"), 2000);
                    return;
                }
                // Unlike the other tool windows, the test window is shown modeless and gets both
                // this form and the connection, so the main window stays usable while it is open.
                FrmTest frm = new FrmTest(this, clientConn);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
                frm.Focus();
            }
        }

        /// <summary>
        /// Http上报
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OpenHttpReportListener(object c, EventArgs e)
        {
            // This has no connection or read-state check and is shown modeless, so it can be
            // opened at any time, even more than once.
            FrmHttpReportListener frmHttpReportListener = new FrmHttpReportListener(this);
            frmHttpReportListener.Show();
        }

        /// <summary>
        /// 中英文切换
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void ToggleLanguage(object c, EventArgs e)
        {
            // The culture names AppLauncher reads: "en-US" switches to "zh-CN", any other value to
            // "en-US". The restart is needed because labels are applied only at load.
            if (AppConfigControl.Instance.Language.Equals("en-US"))
            {
                // The value is saved through AppConfigControl before Restart, so the new process
                // reads the switched language.
                AppConfigControl.Instance.Language = "zh-CN";
            }
            else
            {
                AppConfigControl.Instance.Language = "en-US";
            }
            Application.Restart();
        }
        #endregion
        #region "其他事件"

        public void Only_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is turned into '\0', which also fails the > ' ' test below, so spaces are
            // never typed.
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }



            // A minus sign is accepted only as the first character of an empty box; for example
            // "-" typed into "5" gives "5-", which fails to parse and is blocked.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0)
            {
                return;
            }

            // Control characters such as backspace are below ' ' and always pass. Printable keys
            // are checked by appending them to the end of the current text, whatever the caret
            // position; "12" plus "a" fails double.Parse and the key is dropped.
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container before the base form disposes its controls
        /// and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

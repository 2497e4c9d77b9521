/*
 * Runs the main window's lifecycle, menu actions and small UI helpers for an RFID reader tool.
 * Loading initialises the form, starts the background worker and sets the title and labels for the
 * configured language. A second handler hides the splash screen, connects, turns on double
 * buffering, then starts the beep and gauge updates. Menu and key handlers share clientConn and
 * readerState: most dialogs open only after CheckConnected succeeds and while no read is running.
 * Closing during a read asks for confirmation and stops the read before the connection is closed.
 */
using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using System.Management;
using DevComponents.DotNetBar.Metro;
using DevComponents.Instrumentation;
using DevComponents.Instrumentation.Primitives;
using System.Drawing;
using DrataVel.Reader.Demo.Properties;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;
using System.Reflection;
using DrataVel.Reader.Api.Protocol.RFID;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Demo.Helper;
using DrataVel.Reader.Api.Exceptions;
using Newtonsoft.Json;

namespace DrataVel.Reader.Demo
{
    public partial class MainForm : MetroAppForm
    {
        #region 启动关闭

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            Init();
            StartBackgroundWorkerOnce();
            // Any saved language other than the zh name, including en, shows the English title and
            // leaves the designer labels as they are.
            if (AppConfigControl.Instance.Language.Equals(eLanguage.zh.ToString()))
            {
                ApplyLanguageLabels();
            }
            else
            {
                SetWindowTitle();
            }
        }

        /// <summary>
        /// 更改界面为英文
        /// </summary>
        void SetWindowTitle()
        {
            // The version is appended to the fixed text, so version 1.2.3 ends the title with
            // "v1.2.3".
            string title = "GReaderTool Copyright © 2011 Example Tech Ltd.         v" + WinFormUtils.GetAssemblyVersion();
            // Sercurity
            if (AppConfigControl.Instance.AuthMode.Equals(ConnectionStateEvent.TYPE_TCP_SERVER))
            {
                title += "          (TCP Server Mode)";
            }
            this.Text = title;
        }

        /// <summary>
        /// 更改界面为中文
        /// </summary>
        void ApplyLanguageLabels()
        {
            // If any label assignment fails, for example an item that is not a GaugeText so the as
            // cast yields null, the error is swallowed. Later labels are then skipped, but the
            // title set before them stays.
            try
            {
                string title = "示例科技有限公司 电子监管 可视化工具 v" + WinFormUtils.GetAssemblyVersion();
                // Sercurity
                if (AppConfigControl.Instance.AuthMode.Equals(ConnectionStateEvent.TYPE_TCP_SERVER))
                {
                    title += "          (TCP Server Mode)";
                }
                this.Text = title;
                // The shell's settings button is relabelled as the notification entry.
                metroShell.SettingsButtonText = "消息通知";
                (this.gaugeControl.GaugeItems["lblAntRetTip"] as DevComponents.Instrumentation.GaugeText).Text = "    天线回波损耗值图";
                (this.gaugeControl.GaugeItems["lblAntSensityTip"] as DevComponents.Instrumentation.GaugeText).Text = "    天线检测到的信号强度的分贝值";
                (this.gaugeControl.GaugeItems["lblAntPowerTip"] as DevComponents.Instrumentation.GaugeText).Text = "    天线检测到的信号强度(单位为毫瓦)";
                (this.gaugeControl.GaugeItems["lblProtocolTip"] as DevComponents.Instrumentation.GaugeText).Text = "当前工作的 Gen2 协议【X】";
            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// 窗体显示后初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableDoubleBuffering(object sender, EventArgs e)
        {
            // All steps share one try with an empty catch. If connecting or any later step throws,
            // the remaining buffering, beep and gauge steps are silently skipped.
            try
            {
                if (splashScreen != null)
                {
                    splashScreen.HideWindow();
                }
                // The connection attempt happens here, after the form is shown, with the Auto
                // connect type.
                GetClient(eConnectType.Auto);
                // The grid uses its designer-defined columns instead of generating them from the
                // bound data.
                tagGrid.AutoGenerateColumns = false;
                // Double Buffering Form and Controls
                Type t = tagGrid.GetType();
                // DoubleBuffered is a protected Control property, so it is set by reflection with
                // NonPublic|Instance to cut flicker on repaints. The following controls get the
                // same treatment.
                t.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, tagGrid, new object[] { true });

                Type ss = this.metroShell.GetType();
                ss.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.metroShell, new object[] { true });

                Type sss = this.superTabs.GetType();
                sss.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.superTabs, new object[] { true });

                Type ssss = this.panel.GetType();
                ssss.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.panel, new object[] { true });

                Type sssss = this.antennaPanel.GetType();
                sssss.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.antennaPanel, new object[] { true });

                Type ssssss = this.gaugeControl.GetType();
                ssssss.InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.gaugeControl, new object[] { true });

                // The beep and the gauge start only after the connection attempt and buffering
                // setup have run.
                RunKeepReadBeep();
                UpdateGauge();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 主窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // With no client, closing goes straight to Application.Exit and no prompt is
                // shown.
                if (clientConn != null)
                {
                    // When the user cancels the exit prompt during a read, closing is cancelled
                    // and reading continues.
                    if (this.readerState == eReaderState.Read)
                    {
                        // Only OK stops the read; StopReading is called with null arguments, as if
                        // from its button.
                        if (DialogResult.OK == Confirm(RCL.Val("sTestConformExit")))
                        {
                            StopReading(null, null);
                        }
                        else
                        {
                            // Cancelling keeps the form open. The return skips clientConn.Close
                            // and Application.Exit, so the read keeps running.
                            e.Cancel = true;
                            return;
                        }
                    }
                    // The connection is closed once a client exists, unless the prompt was
                    // cancelled.
                    clientConn.Close();
                }
                // This runs whether or not a connection existed.
                Application.Exit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Branches are tested in order, so Alt+F5 opens the performance dialog and never reaches
        /// the plain F5 test branch, while Ctrl+F5 still opens the test.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F5)
            {
                OpenPerformanceDialog(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                OnPerformanceClick(null, null);
            }
            else if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.R)
            {
                // RunMode is written to the configuration before the restart.
                AppConfigControl.Instance.RunMode = "Restart";
                Application.Restart();
            }
            else if (e.KeyCode == Keys.F5 || (e.Control && e.KeyCode == Keys.T))
            {
                OnTestClick(null, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                if (clientConn != null)
                {
                    // The heartbeat is sent synchronously. RtCode 0 shows a tip; any other code
                    // gives no feedback.
                    MsgAppHeartbeat msg = new MsgAppHeartbeat();
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        ShowTip("Heartbeat Ok", 2000);
                    }
                }
            }
        }
        #endregion

        #region 功能菜单
        // Settings
        private void OnSettingsClick(object sender, EventArgs e)
        {
            // Like the other menu handlers, this one does nothing when CheckConnected fails and
            // only shows a tip while reading.
            if (CheckConnected())
            {
                if (this.readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("sStatusTestReName"));
                }
                else
                {
                    // The settings dialog receives this form; the RFID and typical-app dialogs
                    // below receive clientConn instead.
                    FrmAppSettings form = new FrmAppSettings(this);
                    form.ShowDialog();
                }
            }
        }

        // RFID eParams
        private void OnRfidSettingsClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                if (this.readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("sStatusTestReName"));
                }
                else
                {
                    FrmRfidSettings form = new FrmRfidSettings(clientConn);
                    form.ShowDialog();
                }
            }
        }

        private void OnTypicalAppClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                if (this.readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("sStatusTestReName"));
                }
                else
                {
                    FrmTypicalApp form = new FrmTypicalApp(clientConn);
                    form.ShowDialog();
                }
            }
        }

        // Performance
        private void OnPerformanceClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                if (this.readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("sStatusTestReName"));
                    // Returning early here has the same effect as the else branches in the sibling
                    // handlers.
                    return;
                }
                var form = new FrmPerformance(clientConn);
                form.ShowDialog();
            }
        }

        // AntTest
        private void OnTestClick(object sender, EventArgs e)
        {
            if (CheckConnected())
            {
                if (this.readerState == eReaderState.Read)
                {
                    ShowTip(RCL.Val("sStatusTestReName"));
                }
                else
                {
                    // The test window is modeless (Show, not ShowDialog), so the main form stays
                    // usable; it is centred and focused.
                    FrmTest frmTest = new FrmTest(this, clientConn);
                    frmTest.StartPosition = FormStartPosition.CenterScreen;
                    frmTest.Show();
                    frmTest.Focus();
                }
            }
        }

        private void OnHttpListenerClick(object sender, EventArgs e)
        {
            // Unlike the menu items above, the listener window opens without a connection or
            // read-state check.
            FrmHttpReportListener form = new FrmHttpReportListener(this);
            form.Show();
        }

        #endregion

        #region  中文/EN
        private void OnToggleLanguageClick(object sender, EventArgs e)
        {
            // en switches to zh and every other value switches to en. The restart reruns
            // OnFormLoad, which applies the labels for the new language.
            if (AppConfigControl.Instance.Language.Equals(eLanguage.en.ToString()))
            {
                AppConfigControl.Instance.Language = eLanguage.zh.ToString();
            }
            else
            {
                AppConfigControl.Instance.Language = eLanguage.en.ToString();
            }
            Application.Restart();
        }
        #endregion

        #region ScanCode-Event
        public void Only_Number_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Spaces are always suppressed.
            if (e.KeyChar == ' ')
            {
                // '\0' is not greater than ' ', so the parse check below is skipped and the key is
                // dropped.
                e.KeyChar = '\0';
            }
            // A leading '-' is let through only in an empty box, because "-" alone would fail
            // double.Parse.
            if (e.KeyChar == '-' && ((System.Windows.Forms.TextBox)sender).Text.Length == 0)
            {
                return;
            }
            // Control characters such as backspace are below ' ' and pass untouched.
            if (e.KeyChar > ' ')
            {
                try
                {
                    // The typed character is tested as if appended to the current text and parsed
                    // with the current culture. For example, "12." + '5' gives "12.5" and is kept,
                    // while "12" + 'a' or "12" + '-' fails and is suppressed.
                    double.Parse(((System.Windows.Forms.TextBox)sender).Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }
        #endregion

        #region 其它方法
        // 状态改变事件
        public void changeAntStatus(LogBaseAntStatus logBaseAntStatus)
        {
            // A null status is ignored.
            if (logBaseAntStatus == null)
            {
                return;
            }
            Color c = Color.Black;
            // Status 1 paints red, status 0 green, and any other value black.
            if (logBaseAntStatus.AntStatus == 1)
            {
                c = Color.Red;
            }
            else if (logBaseAntStatus.AntStatus == 0)
            {
                c = Color.Green;
            }
            // Ids 1 to 16 each select one control; other ids change nothing.
            switch (logBaseAntStatus.AntId)
            {
                case 1:
                    antenna1CheckBox.TextColor = c;
                    break;
                case 2:
                    antenna2CheckBox.TextColor = c;
                    break;
                case 3:
                    antenna3CheckBox.TextColor = c;
                    break;
                case 4:
                    antenna4CheckBox.TextColor = c;
                    break;
                case 5:
                    antenna5CheckBox.TextColor = c;
                    break;
                case 6:
                    antenna6CheckBox.TextColor = c;
                    break;
                case 7:
                    NrAcanDUhv.TextColor = c;
                    break;
                case 8:
                    antenna8CheckBox.TextColor = c;
                    break;
                case 9:
                    antenna9CheckBox.TextColor = c;
                    break;
                case 10:
                    antenna10CheckBox.TextColor = c;
                    break;
                case 11:
                    antenna11CheckBox.TextColor = c;
                    break;
                case 12:
                    antenna12CheckBox.TextColor = c;
                    break;
                case 13:
                    antenna13CheckBox.TextColor = c;
                    break;
                case 14:
                    antenna14CheckBox.TextColor = c;
                    break;
                case 15:
                    antenna15CheckBox.TextColor = c;
                    break;
                case 16:
                    antenna16CheckBox.TextColor = c;
                    break;
                default:
                    break;
            }
        }

        // 天线更换
        public void changeAntChange(LogBaseAntChange logBaseAntChange)
        {
            // The change is logged only while the API log box is checked, stamped with
            // DateTimeUtils.Now and ending in CRLF.
            if (apiLogCheckBox.Checked)
            {
                Echo(new InvokeData(eDisplayType.ApiLog, DateTimeUtils.Now + " The Current Antennas Is : " + logBaseAntChange.AntId.ToString() + "\r\n"));
            }
        }

        public void ShowTip(string msg, int delay = 2000)
        {
            // Shows a non-blocking toast with an orange glow in the middle of this form, for delay
            // milliseconds (2000 by default).
            ToastNotification.Show(this, msg, Resources.logo, delay, eToastGlowColor.Orange, eToastPosition.MiddleCenter);
        }

        protected DialogResult ShowQuestion(string msg)
        {
            // Returns OK or Cancel from a question box titled with the localized confirm title.
            return DevComponents.DotNetBar.MessageBoxEx.Show(this, msg, RCL.Val("sConfirmDialogTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public DialogResult Confirm(string msg)
        {
            // Uses the same box and buttons as ShowQuestion, but is public so other forms can call
            // it.
            return DevComponents.DotNetBar.MessageBoxEx.Show(this, msg, RCL.Val("sConfirmDialogTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        #endregion

        private void OnUnpackErrorCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox state is passed on only when a connection exists; any error is
                // swallowed and the setting is not applied.
                if (clientConn != null)
                {
                    clientConn.setIsUnpackErrorPrint(this.dualAntennaCheck.Checked);
                }
            }
            catch
            {
            }
        }

        private void OnClearLogClick(object sender, EventArgs e)
        {
            try
            {
                // Clears the whole log box.
                this.logTextBox.Text = "";
            }
            catch
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // dsic3CxixN is disposed only on explicit disposal and when it is set, and always
            // before base.Dispose.
            if (disposing && dsic3CxixN != null)
            {
                dsic3CxixN.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

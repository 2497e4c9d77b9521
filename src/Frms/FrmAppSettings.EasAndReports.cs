/*
 * Reads and writes reader settings for EAS matching, alarm output, UDP and HTTP reporting, resume
 * and middleware, and keeps the form's GPO checkbox and combo box pairs in step. Each Load handler
 * creates a get message, sends it with SendSynMsg on clientConn, and copies its fields into
 * controls when RtCode is 0. Each Save handler checks the controls, fills a set message and sends
 * it the same way, showing a tip from RtCode or RtMsg. The result is read from the same message
 * object after the call returns. The EAS handlers move GPO actions between ParamEasAction objects
 * and check-and-combo pairs through the Build and Apply helpers, with 255 meaning an output is
 * unused.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using Newtonsoft.Json.Linq;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        /// <summary>
        /// Copies the select-all checkbox state to every enabled CheckBoxX directly inside
        /// gpoPairPanel. Controls of other types are skipped, and nested panels are not searched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyCheckAllToEnabledBoxes(object obj, EventArgs e)
        {
            try
            {
                foreach (Control control in this.gpoPairPanel.Controls)
                {
                    var chk = control as CheckBoxX;
                    if (chk != null)
                    {
                        // Disabled boxes keep their current state, so select-all changes only the
                        // pairs the user can edit.
                        if (chk.Enabled)
                        {
                            chk.Checked = this.selectAllCheck.Checked;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies the select-all combo's index to every enabled ComboBoxEx in gpoPairPanel, but
        /// only while select-all is checked. An index of -1 clears the selection on each combo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySelectedIndexToEnabledComboBoxes(object obj, EventArgs e)
        {
            try
            {
                // With select-all unchecked, changing the select-all combo affects no other
                // control.
                if (!this.selectAllCheck.Checked)
                    return;
                foreach (Control control in this.gpoPairPanel.Controls)
                {
                    var cbo = control as ComboBoxEx;
                    if (cbo != null)
                    {
                        if (cbo.Enabled)
                        {
                            cbo.SelectedIndex = this.selectAllCombo.SelectedIndex;
                        }
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs when a pair's combo box changes and ticks the checkbox whose Tag equals the combo's
        /// Tag. Choosing an output value therefore also enables that output. Checkboxes are never
        /// unticked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckBoxesMatchingComboTag(object obj, EventArgs e)
        {
            try
            {
                ComboBoxEx cbo = obj as ComboBoxEx;
                if (cbo != null)
                {
                    foreach (Control control in this.gpoPairPanel.Controls)
                    {
                        var chk = control as CheckBoxX;
                        if (chk != null)
                        {
                            // Object.Equals compares the Tag values themselves, so a boxed int and
                            // a string with the same digits do not match. Tags must be set with
                            // the same type on both controls.
                            if (chk.Tag.Equals(cbo.Tag))
                            {
                                chk.Checked = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the EAS settings from the reader and fills the form. It does nothing without a
        /// connection, and any exception is caught without a tip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadEasSettings(object obj, EventArgs e)
        {
            if (clientConn == null)
                return;
            try
            {
                MsgAppGetEas eas = new MsgAppGetEas();
                clientConn.SendSynMsg(eas);
                // RtCode is filled in on the same message by the synchronous send; 0 counts as
                // success and anything else shows the reader's RtMsg.
                if (eas.RtCode == 0)
                {
                    // OnOff and Area are used directly as list positions, so the combo items must
                    // be in the order of the reader's values.
                    this.easOnOffCombo.SelectedIndex = (int)eas.OnOff;
                    this.easAreaCombo.SelectedIndex = (int)eas.Area;
                    this.easMatchStartBox.Text = eas.MatchStart.ToString();
                    this.easMatchDataBox.Text = eas.SMatchData;
                    this.easMatchMaskBox.Text = eas.SMatchMask;
                    // The Apply helpers clear all GPO controls before setting them, so outputs
                    // from an earlier read do not remain.
                    this.ApplyMatchActionToControls(eas.MatchAction);
                    this.ApplyUnMatchActionToControls(eas.UnMatchAction);
                    this.ShowTip(GET_SUCCESS, 2000);
                }
                else
                {
                    this.ShowTip(eas.RtMsg, 2000);
                }
            }
            catch { }
        }
        /// <summary>
        /// Checks and sends the EAS settings. Every validation or parse failure becomes an
        /// exception whose message is shown as a tip, and then nothing is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveEasSettings(object obj, EventArgs e)
        {
            if (clientConn == null)
                return;
            try
            {
                // All five fields must be present. Text fields count as empty after trimming, so a
                // box with only spaces fails.
                if (this.easOnOffCombo.SelectedIndex >= 0 && this.easAreaCombo.SelectedIndex >= 0 && !String.IsNullOrEmpty(this.easMatchStartBox.Text.Trim()) && !String.IsNullOrEmpty(this.easMatchDataBox.Text.Trim()) && !String.IsNullOrEmpty(this.easMatchMaskBox.Text.Trim()))
                {
                    // Data and mask must have the same trimmed length, for example "E200" with
                    // "FFFF" passes, while "E200" with "FF" throws.
                    if (this.easMatchDataBox.Text.Trim().Length != this.easMatchMaskBox.Text.Trim().Length)
                    {
                        throw new Exception(RCL.Val((string)Reader.Demo.Language.Demo.End4jc_Mff1KWu43g9));
                    }
                    MsgAppSetEas eas = new MsgAppSetEas();
                    eas.OnOff = (byte)this.easOnOffCombo.SelectedIndex;
                    eas.Area = (byte)this.easAreaCombo.SelectedIndex;
                    // UInt16.Parse throws for non-numbers and for values outside 0..65535, such as
                    // 70000. The catch below shows that message.
                    eas.MatchStart = UInt16.Parse(this.easMatchStartBox.Text.Trim());
                    eas.SMatchData = this.easMatchDataBox.Text.Trim();
                    eas.SMatchMask = this.easMatchMaskBox.Text.Trim();
                    // Both actions are built before the send, so an error in either one stops the
                    // whole save.
                    eas.MatchAction = this.BuildMatchAction();
                    eas.UnMatchAction = this.BuildUnMatchAction();
                    clientConn.SendSynMsg(eas);
                    if (eas.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(eas.RtMsg, 2000);
                    }
                }
                else
                {
                    // Raised when any required EAS field is empty or unselected; the catch turns
                    // it into the tip.
                    throw new Exception(RCL.Val((string)Reader.Demo.Language.Demo.Dh0jc_TWDeF3eaau6));
                }
            }
            catch (Exception eex)
            {
                this.ShowTip(eex.Message, 2000);
            }
        }
        /// <summary>
        /// Builds the match action from the four match GPO pairs. An output is set only when its
        /// checkbox is ticked and its combo has a selection, and then the combo index becomes the
        /// GPO value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParamEasAction BuildMatchAction()
        {
            try
            {
                ParamEasAction setting = new ParamEasAction();
                if (this.matchGpo1Check.Checked)
                {
                    // A ticked box with no combo selection leaves that Gpo unset, as if it were
                    // unticked.
                    if (this.matchGpo1Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo1 = (byte)this.matchGpo1Combo.SelectedIndex;
                    }
                }
                if (this.matchGpo2Check.Checked)
                {
                    if (this.matchGpo2Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo2 = (byte)this.matchGpo2Combo.SelectedIndex;
                    }
                }
                if (this.matchGpo3Check.Checked)
                {
                    if (this.matchGpo3Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo3 = (byte)this.matchGpo3Combo.SelectedIndex;
                    }
                }
                if (this.matchGpo4Check.Checked)
                {
                    if (this.matchGpo4Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo4 = (byte)this.matchGpo4Combo.SelectedIndex;
                    }
                }
                // 255 is the value the code treats as "output not used" for each GPO. If none of
                // the four outputs is checked with a selection, the action is rejected. The
                // exception is passed on, so the caller shows its message as the tip.
                if (setting.Gpo1 == 255 && setting.Gpo2 == 255 && setting.Gpo3 == 255 && setting.Gpo4 == 255)
                {
                    throw new Exception((string)Reader.Demo.Language.Demo.Corkye4_24C_PfwMNgt);
                }
                if (String.IsNullOrEmpty(this.matchKeepTimeBox.Text.Trim()))
                {
                    throw new Exception((string)Reader.Demo.Language.Demo.PZBjc_bDlRLf_OgIz);
                }
                // The keep time must be a whole number in 0..65535, for example "100"; text such
                // as "1.5" throws.
                setting.KeepTime = UInt16.Parse(this.matchKeepTimeBox.Text.Trim());

                return setting;
            }
            catch
            {
                // Any failure here, whether no output is chosen, the keep time is empty or the
                // keep time does not parse as 0..65535, is passed on to SaveEasSettings, which
                // shows its message and sends nothing.
                throw;
            }
        }
        /// <summary>
        /// Builds the unmatch action from the unmatch GPO pairs and keep-time box by the same rules
        /// as BuildMatchAction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParamEasAction BuildUnMatchAction()
        {
            try
            {
                ParamEasAction setting = new ParamEasAction();
                if (this.unMatchGpo1Check.Checked)
                {
                    if (this.unMatchGpo1Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo1 = (byte)this.unMatchGpo1Combo.SelectedIndex;
                    }
                }
                if (this.unMatchGpo2Check.Checked)
                {
                    if (this.unMatchGpo2Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo2 = (byte)this.unMatchGpo2Combo.SelectedIndex;
                    }
                }
                if (this.unMatchGpo3Check.Checked)
                {
                    if (this.unMatchGpo3Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo3 = (byte)this.unMatchGpo3Combo.SelectedIndex;
                    }
                }
                if (this.unMatchGpo4Check.Checked)
                {
                    if (this.unMatchGpo4Combo.SelectedIndex >= 0)
                    {
                        setting.Gpo4 = (byte)this.unMatchGpo4Combo.SelectedIndex;
                    }
                }
                // Same rule as the match action: at least one GPO must differ from 255, or an
                // error is thrown.
                if (setting.Gpo1 == 255 && setting.Gpo2 == 255 && setting.Gpo3 == 255 && setting.Gpo4 == 255)
                {
                    throw new Exception((string)Reader.Demo.Language.Demo.Corkye4_24C_PfwMNgt);
                }
                if (String.IsNullOrEmpty(this.unMatchKeepTimeBox.Text.Trim()))
                {
                    throw new Exception((string)Reader.Demo.Language.Demo.PZBjc_bDlRLf_OgIz);
                }
                setting.KeepTime = UInt16.Parse(this.unMatchKeepTimeBox.Text.Trim());
                return setting;
            }
            catch
            {
                // As in BuildMatchAction, every error here is passed on to the caller.
                throw;
            }
        }
        /// <summary>
        /// Shows a match action in the match controls. It first resets every pair to unticked with
        /// no selection and the keep time to "100". A null action therefore leaves that blank
        /// default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyMatchActionToControls(ParamEasAction setting)
        {
            this.matchGpo1Check.Checked = false;
            this.matchGpo1Combo.SelectedIndex = -1;
            this.matchGpo2Check.Checked = false;
            this.matchGpo2Combo.SelectedIndex = -1;
            this.matchGpo3Check.Checked = false;
            this.matchGpo3Combo.SelectedIndex = -1;
            this.matchGpo4Check.Checked = false;
            this.matchGpo4Combo.SelectedIndex = -1;
            this.matchKeepTimeBox.Text = "100";
            if (setting == null)
                return;
            // A value other than 255 ticks the pair and selects that index; Gpo1 = 2 ticks
            // matchGpo1Check and selects item 2.
            if (setting.Gpo1 != 255)
            {
                this.matchGpo1Check.Checked = true;
                this.matchGpo1Combo.SelectedIndex = (int)setting.Gpo1;
            }
            if (setting.Gpo2 != 255)
            {
                this.matchGpo2Check.Checked = true;
                this.matchGpo2Combo.SelectedIndex = (int)setting.Gpo2;
            }
            if (setting.Gpo3 != 255)
            {
                this.matchGpo3Check.Checked = true;
                this.matchGpo3Combo.SelectedIndex = (int)setting.Gpo3;
            }
            if (setting.Gpo4 != 255)
            {
                this.matchGpo4Check.Checked = true;
                this.matchGpo4Combo.SelectedIndex = (int)setting.Gpo4;
            }
            // KeepTime is written only for a non-null action, replacing the "100" default.
            this.matchKeepTimeBox.Text = setting.KeepTime.ToString();
        }
        /// <summary>
        /// Mirror of ApplyMatchActionToControls for the unmatch controls, with the same reset, null
        /// handling and 255 rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyUnMatchActionToControls(ParamEasAction setting)
        {
            this.unMatchGpo1Check.Checked = false;
            this.unMatchGpo1Combo.SelectedIndex = -1;
            this.unMatchGpo2Check.Checked = false;
            this.unMatchGpo2Combo.SelectedIndex = -1;
            this.unMatchGpo3Check.Checked = false;
            this.unMatchGpo3Combo.SelectedIndex = -1;
            this.unMatchGpo4Check.Checked = false;
            this.unMatchGpo4Combo.SelectedIndex = -1;

            this.unMatchKeepTimeBox.Text = "100";
            if (setting == null)
                return;
            if (setting.Gpo1 != 255)
            {
                this.unMatchGpo1Check.Checked = true;
                this.unMatchGpo1Combo.SelectedIndex = (int)setting.Gpo1;
            }
            if (setting.Gpo2 != 255)
            {
                this.unMatchGpo2Check.Checked = true;
                this.unMatchGpo2Combo.SelectedIndex = (int)setting.Gpo2;
            }
            if (setting.Gpo3 != 255)
            {
                this.unMatchGpo3Check.Checked = true;
                this.unMatchGpo3Combo.SelectedIndex = (int)setting.Gpo3;
            }
            if (setting.Gpo4 != 255)
            {
                this.unMatchGpo4Check.Checked = true;
                this.unMatchGpo4Combo.SelectedIndex = (int)setting.Gpo4;
            }
            this.unMatchKeepTimeBox.Text = setting.KeepTime.ToString();
        }
        /// <summary>
        /// Reads which GPO the alarm drives and for how long. When RtCode is not 0, a generic
        /// failure tip is shown instead of the reader's message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadAlarmPerform(object obj, EventArgs e)
        {
            if (clientConn == null)
                return;
            try
            {
                MsgAppGetAlarmPerform perform = new MsgAppGetAlarmPerform();
                clientConn.SendSynMsg(perform);
                if (perform.RtCode == 0)
                {
                    // The reader's GpoIndex starts at 1 and the combo starts at 0: GpoIndex 1
                    // selects item 0, and GpoIndex 0 gives -1, which clears the selection.
                    this.alarmGpoCombo.SelectedIndex = perform.GpoIndex - 1;
                    this.alarmKeepTimeBox.Text = perform.KeepTime.ToString();
                    this.ShowTip(GET_SUCCESS, 2000);
                }
                else
                {
                    this.ShowTip(GET_FAILURE, 2000);
                }

            }
            catch { }
        }
        /// <summary>
        /// Sends the alarm GPO and keep time. With no GPO selected or an empty keep time it returns
        /// without a tip, and parse errors are caught silently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveAlarmPerform(object obj, EventArgs e)
        {
            if (clientConn == null)
                return;
            try
            {
                if (this.alarmGpoCombo.SelectedIndex >= 0 && !String.IsNullOrEmpty(this.alarmKeepTimeBox.Text))
                {
                    MsgAppSetAlarmPerform perform = new MsgAppSetAlarmPerform();
                    // Converts back to the reader's 1-based numbering: combo item 0 is sent as
                    // GpoIndex 1 and item 3 as 4.
                    perform.GpoIndex = (byte)(this.alarmGpoCombo.SelectedIndex + 1);
                    perform.KeepTime = UInt16.Parse(this.alarmKeepTimeBox.Text);
                    clientConn.SendSynMsg(perform);
                    if (perform.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(perform.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Handles a checkbox click by finding the checkbox with the same Tag in firstGroupPanel.
        /// Ticking the sender disables that checkbox and unticking it enables it again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleTaggedCheckBoxInFirstGroup(object obj, EventArgs e)
        {
            CheckBoxX chk = obj as CheckBoxX;
            if (chk != null)
            {
                // The matching box is enabled exactly when the sender is unticked, so the same
                // tagged option cannot be used from both places.
                bool enable = false;
                if (chk.Checked)
                {
                    enable = false;
                }
                else
                {
                    enable = true;
                }
                foreach (Control control in this.firstGroupPanel.Controls)
                {
                    if (control is CheckBoxX)
                    {
                        var chkdata = control as CheckBoxX;
                        // Tags are compared as strings, so an int 1 and a string "1" match here. A
                        // control with a null Tag would throw.
                        if (chk.Tag.ToString().Equals(chkdata.Tag.ToString()))
                        {
                            chkdata.Enabled = enable;
                            // Only the first match changes; later checkboxes with the same Tag
                            // keep their state.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as ToggleTaggedCheckBoxInFirstGroup, but it looks in secondGroupPanel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleTaggedCheckBoxInSecondGroup(object obj, EventArgs e)
        {
            CheckBoxX chk = obj as CheckBoxX;
            if (chk != null)
            {
                bool enable = false;
                if (chk.Checked)
                {
                    enable = false;
                }
                else
                {
                    enable = true;
                }
                foreach (Control control in this.secondGroupPanel.Controls)
                {
                    if (control is CheckBoxX)
                    {
                        var chkdata = control as CheckBoxX;
                        if (chk.Tag.ToString().Equals(chkdata.Tag.ToString()))
                        {
                            chkdata.Enabled = enable;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the UDP report settings into the on/off combo and the IP, port and cycle boxes.
        /// Exceptions are caught without a tip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadUdpReport(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetUdpReport set = new MsgAppGetUdpReport();
                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.udpOnOffCombo.SelectedIndex = (int)set.OnOff;
                        this.udpIpBox.Text = set.ReportIp;
                        this.udpPortBox.Text = set.ReportPort.ToString();
                        this.udpCycleBox.Text = set.Cycle.ToString();
                        this.ShowTip(GET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the UDP report settings. Missing fields show a tip and stop before sending. The IP
        /// is checked only for being non-empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveUdpReport(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // All four fields are required.
                    if (this.udpOnOffCombo.SelectedIndex < 0 || String.IsNullOrEmpty(this.udpIpBox.Text.Trim()) || String.IsNullOrEmpty(this.udpPortBox.Text.Trim()) || String.IsNullOrEmpty(this.udpCycleBox.Text.Trim()))
                    {
                        this.ShowTip((string)Reader.Demo.Language.Demo.ErrPfLYHLt_AOZPG_O0C, 2000);
                        return;
                    }
                    MsgAppSetUdpReport set = new MsgAppSetUdpReport();
                    set.OnOff = (byte)this.udpOnOffCombo.SelectedIndex;
                    set.ReportIp = this.udpIpBox.Text.Trim();
                    // Port and cycle must parse as 0..65535; a value such as 70000 throws, is
                    // caught, and nothing is sent or shown.
                    set.ReportPort = UInt16.Parse(this.udpPortBox.Text.Trim());
                    set.Cycle = UInt16.Parse(this.udpCycleBox.Text.Trim());
                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(set.RtMsg, 2000);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the HTTP report settings. The reader returns a list of URLs, but the form shows
        /// only the first one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadHttpReport(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetHttpReport set = new MsgAppGetHttpReport();
                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.httpOnOffCombo.SelectedIndex = (int)set.OnOff;

                        this.httpCycleBox.Text = set.Cycle.ToString();
                        this.httpTimeoutBox.Text = set.Timeout.ToString();
                        // With a null or empty list, the URL box keeps whatever text it already
                        // had.
                        if (set.LsUrl != null && set.LsUrl.Count > 0)
                        {
                            this.httpUrlBox.Text = set.LsUrl[0];
                        }

                        this.ShowTip(GET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Sends the HTTP report settings with one URL. Format and CacheOnOff are always sent as 0
        /// and cannot be changed in this form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveHttpReport(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    // The on/off choice, cycle and timeout must be filled, and the trimmed URL
                    // must pass RegexHelper.IsUrl, or a tip is shown and nothing is sent.
                    if (this.httpOnOffCombo.SelectedIndex < 0 || String.IsNullOrEmpty(this.httpCycleBox.Text.Trim()) || String.IsNullOrEmpty(this.httpTimeoutBox.Text.Trim()) || !Reader.Demo.Helper.RegexHelper.IsUrl(this.httpUrlBox.Text.Trim()))
                    {
                        this.ShowTip((string)Reader.Demo.Language.Demo.NYdF9JtpgSPmP2cCv, 2000);
                        return;
                    }

                    MsgAppSetHttpReport set = new MsgAppSetHttpReport();
                    set.Format = 0;
                    set.OnOff = (byte)this.httpOnOffCombo.SelectedIndex;


                    set.Cycle = UInt16.Parse(this.httpCycleBox.Text.Trim());
                    set.Timeout = UInt16.Parse(this.httpTimeoutBox.Text.Trim());
                    set.CacheOnOff = 0;
                    // The Uri is built from the untrimmed text. A parse error is caught and
                    // nothing is shown.
                    Uri uri = new Uri(this.httpUrlBox.Text);
                    if (uri.Port >= 65535 || uri.Port <= 0)
                    {
                        this.ShowTip((string)Reader.Demo.Language.Demo.W1dTkyBGf4Ir8PCHW, 2000);
                        return;
                    }

                    // The reader receives a one-item list holding the text exactly as typed.
                    set.LsUrl = new List<String> { this.httpUrlBox.Text };

                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(set.RtMsg, 2000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reads the resume setting and selects the matching combo item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadResumeSetting(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppGetResume set = new MsgAppGetResume();
                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.resumeOnOffCombo.SelectedIndex = (int)set.OnOff;
                        this.ShowTip(GET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Sends the resume on/off choice. When it succeeds with OnOff 1, the tag log repeat time
        /// is checked next.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveResumeSetting(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null && this.resumeOnOffCombo.SelectedIndex >= 0)
                {

                    MsgAppSetResume set = new MsgAppSetResume();


                    set.OnOff = (byte)this.resumeOnOffCombo.SelectedIndex;

                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        // This step runs only after the resume set returns RtCode 0 and only for
                        // OnOff 1; turning resume off never touches the tag log.
                        if (set.OnOff == 1)
                        {
                            MsgBaseGetTagLog logget = new MsgBaseGetTagLog();
                            clientConn.SendSynMsg(logget);
                            if (logget.RtCode == 0)
                            {
                                // A repeat time of 0 is changed to 100. Other values are left
                                // unchanged.
                                if (logget.RepeatedTime == 0)
                                {
                                    MsgBaseSetTagLog log = new MsgBaseSetTagLog();
                                    log.RepeatedTime = 100;
                                    // This send does not wait for a reply, and no result is
                                    // checked, so the success tip below does not depend on it.
                                    clientConn.SendUnsynMsg(log);
                                }


                            }
                        }
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(set.RtMsg, 2000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reads the middleware settings and fills the on/off and type combos and the URL,
        /// username, password and custom ID boxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadMiddlewareSettings(object obj, EventArgs e)
        {
            try
            {
                if (clientConn != null)
                {
                    MsgAppMiddlewareOnOff set = new MsgAppMiddlewareOnOff();
                    // RwType is set to 0 before the send, and the reply fields are then read back
                    // from the same message object.
                    set.RwType = 0;
                    clientConn.SendSynMsg(set);
                    if (set.RtCode == 0)
                    {
                        this.middlewareOnOffCombo.SelectedIndex = (int)set.OnOff;
                        this.middlewareTypeCombo.SelectedIndex = (int)set.Type;
                        this.middlewareUrlBox.Text = set.Url;
                        this.middlewareUsernameBox.Text = set.Username;
                        this.middlewarePasswordBox.Text = set.Password;
                        this.middlewareCustomIdBox.Text = set.CustomId;
                        this.ShowTip(GET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch (Exception ex) { }
        }


    }
}

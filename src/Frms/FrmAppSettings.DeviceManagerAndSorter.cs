/*
 * Event handlers for the settings dialog that read and write three groups of device settings over
 * clientConn, plus a handler for links in a tooltip's markup. Each Apply handler builds a message
 * with RwType 1, copies only non-empty fields from the form's controls, calls SendSynMsg, and then
 * shows SET_SUCCESS or the reply's RtMsg from the same object. Each Load handler sends a message
 * with RwType 0 and copies the returned values into the same controls. Every network handler does
 * nothing while clientConn is null. Each one ends at its catch on any exception, so a parse error
 * or a thrown "select a mode" stops the method before anything is sent. The sorter and GkNo
 * handlers share the MsgAppJDSorter message and the filterCountBox control.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        /// <summary>
        /// Writes, in a single MsgAppSzszOnOff, the on/off mode, remote endpoint, channel, cipher,
        /// serial number and an optional reboot timer. The combo's SelectedIndex is sent directly
        /// as the OnOff byte, so index 0 goes out as 0, index 1 as 1, and so on.
        /// </summary>
        private void ApplySzszOnOff(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    if (this.onOffCombo.SelectedIndex < 0)
                    {
                        // This exception is caught by the method's own catch, which returns
                        // without a tip, so the user sees nothing and no message is sent.
                        throw new Exception("please select a mode");
                    }
                    MsgAppSzszOnOff msgAppSzszOnOff = new MsgAppSzszOnOff();
                    msgAppSzszOnOff.RwType = 1;
                    msgAppSzszOnOff.OnOff = (byte)(this.onOffCombo.SelectedIndex);
                    // An empty box leaves the matching message field unset rather than sending an
                    // empty value.
                    if (!String.IsNullOrEmpty(this.remoteIpBox.Text))
                    {
                        msgAppSzszOnOff.RemoteIp = this.remoteIpBox.Text;
                    }
                    if (!String.IsNullOrEmpty(this.remotePortBox.Text.Trim()))
                    {
                        // Text that is not a number in 0–65535 makes UInt16.Parse throw; the catch
                        // then ends the method before SendSynMsg.
                        msgAppSzszOnOff.RemotePort = UInt16.Parse(this.remotePortBox.Text.Trim());
                    }
                    if (!String.IsNullOrEmpty(this.channelNoBox.Text))
                    {
                        msgAppSzszOnOff.ChannelNo = UInt16.Parse(this.channelNoBox.Text.Trim());
                    }
                    if (!String.IsNullOrEmpty(this.cipherBox.Text))
                    {
                        msgAppSzszOnOff.Cipher = this.cipherBox.Text;
                    }

                    // The serial number is checked only after the other fields are filled. Any
                    // trimmed length other than 10 or 12, including a blank box, shows a tip and
                    // returns without sending.
                    if (this.serialNoBox.Text.Trim().Length == 12 || this.serialNoBox.Text.Trim().Length == 10)
                    {
                        msgAppSzszOnOff.SerialNo = this.serialNoBox.Text.Trim();
                    }
                    else
                    {
                        this.ShowTip("the number you entered is wrong or blank！", 2000);
                        return;
                    }
                    if (rebootCheck.Checked)
                    {
                        // The three combo indices are combined into a count of seconds as hours,
                        // minutes and seconds. For example, indices 2, 30 and 15 give 2*3600 +
                        // 30*60 + 15 = 9015. When the box is unchecked, RebootTimer is left unset.
                        msgAppSzszOnOff.RebootTimer = (uint)(this.rebootHourCombo.SelectedIndex * 3600 +
                                                           this.rebootMinuteCombo.SelectedIndex * 60 +
                                                           this.rebootSecondCombo.SelectedIndex);
                    }

                    // The reply is read from RtCode and RtMsg on this same object right after the
                    // call, so those values must be in place when SendSynMsg returns.
                    this.clientConn.SendSynMsg(msgAppSzszOnOff);
                    if (msgAppSzszOnOff.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgAppSzszOnOff.RtMsg, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads the device-manager settings and shows them in the form.
        /// </summary>
        private void LoadDeviceManager(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    MsgAppDeviceManager msgAppDeviceManager = new MsgAppDeviceManager();
                    msgAppDeviceManager.RwType = 0;
                    this.clientConn.SendSynMsg(msgAppDeviceManager);
                    if (msgAppDeviceManager.RtCode == 0)
                    {
                        // OnOff is used directly as the combo index, so the item order of
                        // deviceOnOffCombo must match the values the device returns.
                        this.deviceOnOffCombo.SelectedIndex = msgAppDeviceManager.OnOff;
                        // A null string in the reply leaves the box's current text unchanged, so
                        // text from an earlier read or edit stays visible.
                        if (msgAppDeviceManager.Cipher != null)
                        {
                            this.deviceCipherBox.Text = msgAppDeviceManager.Cipher;
                        }

                        if (msgAppDeviceManager.MainServerUrl != null)
                        {
                            this.mainServerUrlBox.Text = msgAppDeviceManager.MainServerUrl;
                        }

                        if (msgAppDeviceManager.BackServerUrl1 != null)
                        {
                            this.backServerUrl1Box.Text = msgAppDeviceManager.BackServerUrl1;
                        }

                        if (msgAppDeviceManager.BackServerUrl2 != null)
                        {
                            this.backServerUrl2Box.Text = msgAppDeviceManager.BackServerUrl2;
                        }
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Writes back the fields shown by LoadDeviceManager: the combo index as OnOff, plus each
        /// text box that is not empty.
        /// </summary>
        private void ApplyDeviceManager(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    if (this.deviceOnOffCombo.SelectedIndex < 0)
                    {
                        throw new Exception("please select a mode");
                    }
                    MsgAppDeviceManager msgAppDeviceManager = new MsgAppDeviceManager();
                    msgAppDeviceManager.RwType = 1;
                    msgAppDeviceManager.OnOff = (byte)(this.deviceOnOffCombo.SelectedIndex);
                    // Skipping empty boxes means the form cannot send an empty cipher or URL;
                    // clearing a box just leaves that field out of the message.
                    if (!String.IsNullOrEmpty(this.deviceCipherBox.Text))
                    {
                        msgAppDeviceManager.Cipher = this.deviceCipherBox.Text;
                    }

                    if (!String.IsNullOrEmpty(this.mainServerUrlBox.Text))
                    {
                        msgAppDeviceManager.MainServerUrl = this.mainServerUrlBox.Text;
                    }

                    if (!String.IsNullOrEmpty(this.backServerUrl1Box.Text))
                    {
                        msgAppDeviceManager.BackServerUrl1 = this.backServerUrl1Box.Text;
                    }

                    if (!String.IsNullOrEmpty(this.backServerUrl2Box.Text))
                    {
                        msgAppDeviceManager.BackServerUrl2 = this.backServerUrl2Box.Text;
                    }

                    this.clientConn.SendSynMsg(msgAppDeviceManager);
                    if (msgAppDeviceManager.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgAppDeviceManager.RtMsg, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Writes the sorter settings. Each numeric box that is not empty must parse as a UInt16,
        /// and the on/off combo index is sent as the OnOff byte.
        /// </summary>
        private void ApplySorterSettings(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    if (this.sorterOnOffCombo.SelectedIndex < 0)
                    {
                        throw new Exception("please select a mode");
                    }
                    var msgAppJdSorter = new MsgAppJDSorter
                    {
                        RwType = 1,
                        OnOff = (byte)this.sorterOnOffCombo.SelectedIndex
                    };

                    if (!String.IsNullOrEmpty(this.serverIpBox.Text))
                    {
                        msgAppJdSorter.ServerIp = this.serverIpBox.Text;
                    }

                    // If any box fails to parse, the catch ends the method before SendSynMsg, so
                    // the values parsed earlier in this method are never sent.
                    if (!String.IsNullOrEmpty(this.serverPortBox.Text))
                    {
                        msgAppJdSorter.ServerPort = UInt16.Parse(this.serverPortBox.Text);
                    }

                    if (!String.IsNullOrEmpty(this.lineSpeedBox.Text))
                    {
                        msgAppJdSorter.LineSpeed = UInt16.Parse(this.lineSpeedBox.Text);
                    }

                    if (!String.IsNullOrEmpty(this.packageIntervalBox.Text))
                    {
                        msgAppJdSorter.PackageInterval = UInt16.Parse(this.packageIntervalBox.Text);
                    }

                    if (!String.IsNullOrEmpty(this.packageMinWidthBox.Text))
                    {
                        msgAppJdSorter.PackageMinWidth = UInt16.Parse(this.packageMinWidthBox.Text);
                    }

                    if (!String.IsNullOrEmpty(this.triggerOffsetBox.Text))
                    {
                        msgAppJdSorter.TriggerOffset = UInt16.Parse(this.triggerOffsetBox.Text);
                    }

                    if (!String.IsNullOrEmpty(this.filterCountBox.Text))
                    {
                        msgAppJdSorter.FilterCount = UInt16.Parse(this.filterCountBox.Text);
                    }

                    this.clientConn.SendSynMsg(msgAppJdSorter);
                    if (msgAppJdSorter.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgAppJdSorter.RtMsg, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads the sorter settings and fills the combo and the text boxes used by
        /// ApplySorterSettings.
        /// </summary>
        private void LoadSorterSettings(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    var msgAppJdSorter = new MsgAppJDSorter
                    {
                        RwType = 0
                    };
                    this.clientConn.SendSynMsg(msgAppJdSorter);
                    if (msgAppJdSorter.RtCode == 0)
                    {
                        this.sorterOnOffCombo.SelectedIndex = msgAppJdSorter.OnOff;
                        if (msgAppJdSorter.ServerIp != null)
                        {
                            this.serverIpBox.Text = msgAppJdSorter.ServerIp;
                        }

                        // 0xffff is treated as "no value" for every numeric sorter field. Such a
                        // field leaves its box unchanged, so a read never shows 65535.
                        if (msgAppJdSorter.ServerPort != 0xffff)
                        {
                            this.serverPortBox.Text = msgAppJdSorter.ServerPort.ToString();
                        }

                        if (msgAppJdSorter.LineSpeed != 0xffff)
                        {
                            this.lineSpeedBox.Text = msgAppJdSorter.LineSpeed.ToString();
                        }

                        if (msgAppJdSorter.PackageInterval != 0xffff)
                        {
                            this.packageIntervalBox.Text = msgAppJdSorter.PackageInterval.ToString();
                        }

                        if (msgAppJdSorter.PackageMinWidth != 0xffff)
                        {
                            this.packageMinWidthBox.Text = msgAppJdSorter.PackageMinWidth.ToString();
                        }

                        if (msgAppJdSorter.TriggerOffset != 0xffff)
                        {
                            this.triggerOffsetBox.Text = msgAppJdSorter.TriggerOffset.ToString();
                        }

                        if (msgAppJdSorter.FilterCount != 0xffff)
                        {
                            this.filterCountBox.Text = msgAppJdSorter.FilterCount.ToString();
                        }
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Writes GkNo alone in a MsgAppJDSorter, taking its value from filterCountBox, which the
        /// sorter handlers also use for FilterCount. Whichever handler ran last decides what that
        /// box holds.
        /// </summary>
        private void ApplyGkNo(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    // An empty box throws here. Unlike the other Apply handlers, this method's
                    // catch shows a tip, so an empty box and a parse failure both end with the
                    // same message.
                    if (String.IsNullOrEmpty(this.filterCountBox.Text))
                    {
                        throw new Exception("please select a mode");
                    }
                    var msgAppJdSorter = new MsgAppJDSorter
                    {
                        RwType = 1,
                        GkNo = UInt16.Parse(this.filterCountBox.Text)
                    };

                    this.clientConn.SendSynMsg(msgAppJdSorter);
                    if (msgAppJdSorter.RtCode == 0)
                    {
                        this.ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        this.ShowTip(msgAppJdSorter.RtMsg, 2000);
                    }
                }
            }
            catch
            {
                this.ShowTip("please select a mode", 2000);
                return;
            }
        }

        /// <summary>
        /// Sends a full sorter read but uses only GkNo from the reply.
        /// </summary>
        private void LoadGkNo(object sender, EventArgs e)
        {
            try
            {
                if (null != this.clientConn)
                {
                    var msgAppJdSorter = new MsgAppJDSorter
                    {
                        RwType = 0
                    };
                    this.clientConn.SendSynMsg(msgAppJdSorter);
                    if (msgAppJdSorter.RtCode == 0)
                    {
                        // As in LoadSorterSettings, 0xffff means no value and leaves
                        // filterCountBox as it is.
                        if (msgAppJdSorter.GkNo != 0xffff)
                        {
                            this.filterCountBox.Text = msgAppJdSorter.GkNo.ToString();
                        }
                    }
                    else
                    {
                        this.ShowTip(GET_FAILURE, 2000);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Each recognised HRef replaces the whole of tooltipText's text with a placeholder token
        /// and then hides the super tooltip. An unrecognised HRef, or COUNT with no main form or no
        /// stored inventory message, changes nothing and leaves the tooltip open.
        /// </summary>
        private void OnMarkupLinkClick(object sender, MarkupLinkClickEventArgs markupLinkClickEventArgs)
        {
            if (markupLinkClickEventArgs.HRef.Equals("NJ"))
            {
                this.tooltipText.Text = "[newLine][nl][space][sp]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("CR"))
            {
                this.tooltipText.Text = "[cr]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("LF"))
            {
                this.tooltipText.Text = "[lf]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("TAB"))
            {
                this.tooltipText.Text = "[tab]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("ANTENNA_NO"))
            {
                this.tooltipText.Text = "[antNo]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("TAG"))
            {
                this.tooltipText.Text = "[epc]";
                this.superTooltip.HideTooltip();
            }
            else if (markupLinkClickEventArgs.HRef.Equals("COUNT") && null != this.mainForm && !String.IsNullOrEmpty(this.mainForm.lastInventoryMsg))
            {
                // Drops the first 2 and last 4 characters of the stored message; for a
                // 10-character message it keeps characters 2 through 5. The message needs at least
                // 6 characters, since a shorter one makes Substring throw, and this handler has no
                // catch.
                this.tooltipText.Text = this.mainForm.lastInventoryMsg.Substring(2, this.mainForm.lastInventoryMsg.Length - 6);
                this.superTooltip.HideTooltip();
            }
        }

        /// <summary>
        /// 释放流程持有的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected override void Dispose(bool disposing)
        {
            // Contained components are released only when disposing is true. The base call runs in
            // both cases, so the form's own cleanup still happens.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

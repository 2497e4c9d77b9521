/*
 * Event handlers for a settings dialog. Each reads combo box selections, check boxes and text
 * fields, copies them into a protocol message, sends the message synchronously over clientConn,
 * and reports the result with ShowTip. Every handler returns early when clientConn is null, and
 * every handler swallows all exceptions, so a bad number or a send failure ends the handler
 * without any tip. The Wiegand and beep handlers send only when their combos have a selection. The
 * GPI refresh maps each reported port state onto one of sixteen labels. The GPO handler builds one
 * message from up to thirty-two checked rows plus one extra port, which it routes through
 * SetExtendedGpo before sending.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using System;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmAppSettings : FrmBaseDialog
    {
        #region 用户自定义方法

        #region WiganConfig
        /**
         * 
         *设置Wigan接口配置
         */
        private void ApplyWiegandSettings(object sender, EventArgs e)
        {
            // With no connection the handler returns before reading any control, so nothing is
            // sent and no tip appears.
            if (clientConn == null)
                return;
            try
            {
                // All three combos must have a selection, because SelectedIndex is -1 when nothing
                // is chosen. If any combo is empty, the handler ends silently; the beep handlers
                // show a prompt in that case instead.
                if (cmbWiganSwitch.SelectedIndex >= 0 && cmbWiganFormat.SelectedIndex >= 0 && cmbWiganContent.SelectedIndex >= 0)
                {
                    MsgAppSetWiegand cmd = new MsgAppSetWiegand();

                    // The selected index itself is the value sent: the first item becomes 0, the
                    // second 1, and so on. The order of the combo items therefore has to match the
                    // values the reader expects.
                    cmd.WiganSwitch = Convert.ToByte(cmbWiganSwitch.SelectedIndex);
                    cmd.WiganFormat = Convert.ToByte(cmbWiganFormat.SelectedIndex);
                    cmd.WiganContent = Convert.ToByte(cmbWiganContent.SelectedIndex);
                    // UInt16.Parse throws on empty, non-numeric or out-of-range text, for example
                    // "70000" or "-1". The catch below swallows that exception, so the message is
                    // never sent and the user sees no tip.
                    UInt16 pulseWidth = UInt16.Parse(tetPulseWidth.Text.Trim());
                    UInt16 symbolPeriod = UInt16.Parse(tetSymbolPeriod.Text.Trim());
                    // A parsed zero is not assigned, so PulseWidth keeps the value the message
                    // already holds. Only a positive value overrides it: "0" changes nothing,
                    // while "100" sets 100.
                    if (pulseWidth > 0)
                    {
                        cmd.PulseWidth = pulseWidth;
                    }
                    // Same rule as the pulse width: a symbol period of zero leaves the message's
                    // own value in place.
                    if (symbolPeriod > 0)
                    {
                        cmd.SymbolPeriod = symbolPeriod;
                    }
                    // SendSynMsg waits for the reply and fills RtCode and RtMsg on this same
                    // object. Those fields are read only after this call returns.
                    clientConn.SendSynMsg(cmd);
                    // A return code of zero is success. Any other code shows the reader's RtMsg
                    // text for two seconds.
                    if (0x00 == cmd.RtCode)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                    else
                    {
                        ShowTip(cmd.RtMsg, 2000);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region BeepConfig

        /**
         * 
         *设置蜂鸣器
         */
        private void ApplyBeepSettings(object sender, EventArgs e)
        {
            // Same connection guard as the Wiegand handler; without a connection nothing is sent.
            if (clientConn == null)
                return;
            try
            {
                // Both the on/off combo and the type combo need a selection. Otherwise the else
                // branch shows a localized prompt instead of sending.
                if (cmbOsdOnOff.SelectedIndex >= 0 && cmbOsdType.SelectedIndex >= 0)
                {
                    MsgAppSetBeep cmd = new MsgAppSetBeep();
                    // As in the Wiegand handler, combo indices are sent directly as byte values,
                    // so the item order must match the protocol.
                    cmd.OnOff = Convert.ToByte(cmbOsdOnOff.SelectedIndex);
                    cmd.BeepType = Convert.ToByte(cmbOsdType.SelectedIndex);
                    clientConn.SendSynMsg(cmd);
                    // Only success is reported here. A nonzero RtCode produces no tip, so a
                    // rejected beep setting goes unnoticed on screen.
                    if (0x00 == cmd.RtCode)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                }
                else
                {
                    // RCL.Val looks up the localized prompt by its key, so the shown text follows
                    // the current language.
                    ShowTip(RCL.Val("msgInputOrSelectItemFirst"), 2000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends only the beeper's on/off switch, taken from its own combo, as a separate message
        /// from the mode settings above.
        /// </summary>
        private void ApplyBeepOnOff(object sender, EventArgs e)
        {
            if (clientConn == null)
                return;
            try
            {
                // Without a selection this handler prompts the user and sends nothing.
                if (cmbOnOrOff.SelectedIndex >= 0)
                {
                    MsgAppSetBeepOnOff cmd = new MsgAppSetBeepOnOff();
                    cmd.OnOff = Convert.ToByte(cmbOnOrOff.SelectedIndex);
                    clientConn.SendSynMsg(cmd);
                    // As above, only a zero return code shows a tip; a failure is silent.
                    if (0x00 == cmd.RtCode)
                    {
                        ShowTip(SET_SUCCESS, 2000);
                    }
                }
                else
                {
                    ShowTip(RCL.Val("msgInputOrSelectItemFirst"), 2000);
                }
            }
            catch
            {
            }

        }

        #endregion

        #region GPIOConfig

        /**
         * View GPIO current state
         */
        private void RefreshGpiState(object sender, EventArgs e)
        {
            // The null check sits inside the try here, but the effect is the same as in the other
            // handlers.
            try
            {
                if (clientConn == null)
                    return;

                // This message carries no settings. After the synchronous send, its DicGpiState
                // holds the reader's reply.
                MsgAppGetGpiState gpiState = new MsgAppGetGpiState();
                clientConn.SendSynMsg(gpiState);
                // On a nonzero return code no label changes and no tip appears, so the labels keep
                // whatever they showed before.
                if (gpiState.RtCode == 0)
                {
                    // The success tip appears before the labels are updated.
                    ShowTip(GET_SUCCESS, 2000);
                    // Each entry pairs a port number (the key) with a level value. Keys 0x01 to
                    // 0x10, that is 1 to 16, map to lblGpi1 to lblGpi16 in order.
                    foreach (var item in gpiState.DicGpiState)
                    {
                        switch (item.Key)
                        {
                            case 0x01:

                                // Value 0 shows the text for key msgHighLevel in green, and value
                                // 1 shows msgLowLevel in red. Any other value leaves the label's
                                // text and colour unchanged.
                                if (item.Value == 0x00)
                                {
                                    lblGpi1.Text = (RCL.Val("msgHighLevel"));

                                    lblGpi1.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi1.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi1.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            // Each later case repeats the port-1 pattern for its own label: key
                            // 0x02 goes to lblGpi2, and so on up to 0x10 for lblGpi16.
                            case 0x02:

                                if (item.Value == 0x00)
                                {
                                    lblGpi2.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi2.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi2.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi2.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x03:

                                if (item.Value == 0x00)
                                {
                                    lblGpi3.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi3.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi3.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi3.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x04:

                                if (item.Value == 0x00)
                                {
                                    lblGpi4.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi4.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi4.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi4.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x05:

                                if (item.Value == 0x00)
                                {
                                    lblGpi5.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi5.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi5.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi5.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            // From here on the cases follow the same 0-green/1-red rule; only the
                            // label changes.
                            case 0x06:
                                if (item.Value == 0x00)
                                {
                                    lblGpi6.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi6.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi6.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi6.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x07:
                                if (item.Value == 0x00)
                                {
                                    lblGpi7.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi7.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi7.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi7.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x08:
                                if (item.Value == 0x00)
                                {
                                    lblGpi8.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi8.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi8.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi8.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x09:
                                if (item.Value == 0x00)
                                {
                                    lblGpi9.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi9.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi9.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi9.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            // Key 0x0a is port 10, the first of the two-digit labels; the hex keys
                            // continue in step with the label numbers.
                            case 0x0a:
                                if (item.Value == 0x00)
                                {
                                    lblGpi10.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi10.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi10.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi10.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x0b:
                                if (item.Value == 0x00)
                                {
                                    lblGpi11.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi11.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi11.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi11.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x0c:
                                if (item.Value == 0x00)
                                {
                                    lblGpi12.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi12.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi12.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi12.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x0d:
                                if (item.Value == 0x00)
                                {
                                    lblGpi13.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi13.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi13.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi13.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x0e:
                                if (item.Value == 0x00)
                                {
                                    lblGpi14.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi14.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi14.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi14.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            case 0x0f:
                                if (item.Value == 0x00)
                                {
                                    lblGpi15.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi15.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi15.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi15.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            // Key 0x10 is port 16, the highest port this dialog displays.
                            case 0x10:
                                if (item.Value == 0x00)
                                {
                                    lblGpi16.Text = (RCL.Val("msgHighLevel"));
                                    lblGpi16.ForeColor = System.Drawing.Color.Green;
                                }
                                else if (item.Value == 0x01)
                                {
                                    lblGpi16.Text = (RCL.Val("msgLowLevel"));
                                    lblGpi16.ForeColor = System.Drawing.Color.Red;
                                }
                                break;
                            // Ports reported above 16, or a key of 0, have no label and are
                            // skipped.
                            default:
                                break;
                        }
                    }
                    // Every entry has been processed, so the handler returns.
                    return;
                }
            }
            catch (Exception)
            {
                // An exception thrown partway through the loop leaves labels that were already
                // updated as they are and leaves the rest unchanged.
                return;
            }
        }

        /**
         * 
         *组合设置GPIO
         */
        private void ApplyGpoSettings(object sender, EventArgs e)
        {
            try
            {
                // As in the other handlers, the connection is checked before any message is built.
                if (clientConn == null)
                    return;
                // One message carries every output. Any GPO field not assigned below keeps the
                // message's own value.
                MsgAppSetGpo cmd = new MsgAppSetGpo();
                // A row is included only if its check box is ticked and its combo has a selection.
                // A ticked row with no selection is skipped just like an unticked one.
                if (chGpo1.Checked)
                {
                    if (cmbGpo1.SelectedIndex >= 0)
                    {
                        // The combo index is the output value, so for port 1 the first item sends
                        // 0 and the second sends 1.
                        cmd.Gpo1 = Convert.ToByte(cmbGpo1.SelectedIndex);
                    }
                }
                if (chGpo2.Checked)
                {
                    if (cmbGpo2.SelectedIndex >= 0)
                    {
                        cmd.Gpo2 = Convert.ToByte(cmbGpo2.SelectedIndex);
                    }
                }
                if (chGpo3.Checked)
                {
                    if (cmbGpo3.SelectedIndex >= 0)
                    {
                        cmd.Gpo3 = Convert.ToByte(cmbGpo3.SelectedIndex);
                    }
                }
                if (chGpo4.Checked)
                {
                    if (cmbGpo4.SelectedIndex >= 0)
                    {
                        cmd.Gpo4 = Convert.ToByte(cmbGpo4.SelectedIndex);
                    }
                }
                if (chGpo5.Checked)
                {
                    if (cmbGpo5.SelectedIndex >= 0)
                    {
                        cmd.Gpo5 = Convert.ToByte(cmbGpo5.SelectedIndex);
                    }
                }
                if (chGpo6.Checked)
                {
                    if (cmbGpo6.SelectedIndex >= 0)
                    {
                        cmd.Gpo6 = Convert.ToByte(cmbGpo6.SelectedIndex);
                    }
                }
                if (chGpo7.Checked)
                {
                    if (cmbGpo7.SelectedIndex >= 0)
                    {
                        cmd.Gpo7 = Convert.ToByte(cmbGpo7.SelectedIndex);
                    }
                }
                if (chGpo8.Checked)
                {
                    if (cmbGpo8.SelectedIndex >= 0)
                    {
                        cmd.Gpo8 = Convert.ToByte(cmbGpo8.SelectedIndex);
                    }
                }
                // Rows 9 to 32 repeat the same checked-and-selected test, each writing its own
                // numbered field.
                if (chGpo9.Checked)
                {
                    if (cmbGpo9.SelectedIndex >= 0)
                    {
                        cmd.Gpo9 = Convert.ToByte(cmbGpo9.SelectedIndex);
                    }
                }
                if (chGpo10.Checked)
                {
                    if (cmbGpo10.SelectedIndex >= 0)
                    {
                        cmd.Gpo10 = Convert.ToByte(cmbGpo10.SelectedIndex);
                    }
                }
                if (chGpo11.Checked)
                {
                    if (cmbGpo11.SelectedIndex >= 0)
                    {
                        cmd.Gpo11 = Convert.ToByte(cmbGpo11.SelectedIndex);
                    }
                }
                if (chGpo12.Checked)
                {
                    if (cmbGpo12.SelectedIndex >= 0)
                    {
                        cmd.Gpo12 = Convert.ToByte(cmbGpo12.SelectedIndex);
                    }
                }
                if (chGpo13.Checked)
                {
                    if (cmbGpo13.SelectedIndex >= 0)
                    {
                        cmd.Gpo13 = Convert.ToByte(cmbGpo13.SelectedIndex);
                    }
                }
                if (chGpo14.Checked)
                {
                    if (cmbGpo14.SelectedIndex >= 0)
                    {
                        cmd.Gpo14 = Convert.ToByte(cmbGpo14.SelectedIndex);
                    }
                }
                if (chGpo15.Checked)
                {
                    if (cmbGpo15.SelectedIndex >= 0)
                    {
                        cmd.Gpo15 = Convert.ToByte(cmbGpo15.SelectedIndex);
                    }
                }
                if (chGpo16.Checked)
                {
                    if (cmbGpo16.SelectedIndex >= 0)
                    {
                        cmd.Gpo16 = Convert.ToByte(cmbGpo16.SelectedIndex);
                    }
                }
                if (chGpo17.Checked)
                {
                    if (cmbGpo17.SelectedIndex >= 0)
                    {
                        cmd.Gpo17 = Convert.ToByte(cmbGpo17.SelectedIndex);
                    }
                }
                if (chGpo18.Checked)
                {
                    if (cmbGpo18.SelectedIndex >= 0)
                    {
                        cmd.Gpo18 = Convert.ToByte(cmbGpo18.SelectedIndex);
                    }
                }
                if (chGpo19.Checked)
                {
                    if (cmbGpo19.SelectedIndex >= 0)
                    {
                        cmd.Gpo19 = Convert.ToByte(cmbGpo19.SelectedIndex);
                    }
                }
                if (chGpo20.Checked)
                {
                    if (cmbGpo20.SelectedIndex >= 0)
                    {
                        cmd.Gpo20 = Convert.ToByte(cmbGpo20.SelectedIndex);
                    }
                }
                if (chGpo21.Checked)
                {
                    if (cmbGpo21.SelectedIndex >= 0)
                    {
                        cmd.Gpo21 = Convert.ToByte(cmbGpo21.SelectedIndex);
                    }
                }
                if (chGpo22.Checked)
                {
                    if (cmbGpo22.SelectedIndex >= 0)
                    {
                        cmd.Gpo22 = Convert.ToByte(cmbGpo22.SelectedIndex);
                    }
                }
                if (chGpo23.Checked)
                {
                    if (cmbGpo23.SelectedIndex >= 0)
                    {
                        cmd.Gpo23 = Convert.ToByte(cmbGpo23.SelectedIndex);
                    }
                }
                if (chGpo24.Checked)
                {
                    if (cmbGpo24.SelectedIndex >= 0)
                    {
                        cmd.Gpo24 = Convert.ToByte(cmbGpo24.SelectedIndex);
                    }
                }
                if (chGpo25.Checked)
                {
                    if (cmbGpo25.SelectedIndex >= 0)
                    {
                        cmd.Gpo25 = Convert.ToByte(cmbGpo25.SelectedIndex);
                    }
                }
                if (chGpo26.Checked)
                {
                    if (cmbGpo26.SelectedIndex >= 0)
                    {
                        cmd.Gpo26 = Convert.ToByte(cmbGpo26.SelectedIndex);
                    }
                }
                if (chGpo27.Checked)
                {
                    if (cmbGpo27.SelectedIndex >= 0)
                    {
                        cmd.Gpo27 = Convert.ToByte(cmbGpo27.SelectedIndex);
                    }
                }
                if (chGpo28.Checked)
                {
                    if (cmbGpo28.SelectedIndex >= 0)
                    {
                        cmd.Gpo28 = Convert.ToByte(cmbGpo28.SelectedIndex);
                    }
                }
                if (chGpo29.Checked)
                {
                    if (cmbGpo29.SelectedIndex >= 0)
                    {
                        cmd.Gpo29 = Convert.ToByte(cmbGpo29.SelectedIndex);
                    }
                }
                if (chGpo30.Checked)
                {
                    if (cmbGpo30.SelectedIndex >= 0)
                    {
                        cmd.Gpo30 = Convert.ToByte(cmbGpo30.SelectedIndex);
                    }
                }
                if (chGpo31.Checked)
                {
                    if (cmbGpo31.SelectedIndex >= 0)
                    {
                        cmd.Gpo31 = Convert.ToByte(cmbGpo31.SelectedIndex);
                    }
                }
                // Port 32 is the last port with its own check box and combo; higher ports go
                // through the extra-port row below.
                if (chGpo32.Checked)
                {
                    if (cmbGpo32.SelectedIndex >= 0)
                    {
                        cmd.Gpo32 = Convert.ToByte(cmbGpo32.SelectedIndex);
                    }
                }
                // The extra row holds ports past 32. The port number is typed into tetGpo_Other as
                // a decimal number.
                if (chGpo_Other.Checked)
                {
                    // Convert.ToByte throws on non-numeric text or on values above 255, and the
                    // catch then abandons the whole send. The unchecked cast turns a SelectedIndex
                    // of -1, meaning nothing selected, into 255 instead of throwing.
                    SetExtendedGpo(cmd, Convert.ToByte(tetGpo_Other.Text.Trim()), unchecked((byte)cmbGpo_Other.SelectedIndex));
                }
                // The keep time is set only when the field has text. Blank text leaves the
                // message's own keep time, while text that fails to parse aborts the send through
                // the catch.
                if (!string.IsNullOrEmpty(samGpoKeepTime.Text.Trim()))
                {
                    UInt16 KeepTime = UInt16.Parse(samGpoKeepTime.Text.Trim());
                    cmd.KeepTime = KeepTime;
                }

                // All rows and the keep time are assembled before this single synchronous send, so
                // the reader receives every chosen output at once.
                clientConn.SendSynMsg(cmd);
                if (0x00 == cmd.RtCode)
                {
                    ShowTip(SET_SUCCESS, 2000);
                }
                else
                {
                    // The failure text is SET_FAILURE, then SplitString, then the decimal return
                    // code, then MSG_ERROR_CODE; a code of 0x0A appears as "10".
                    ShowTip(SET_FAILURE + SplitString + cmd.RtCode.ToString() + MSG_ERROR_CODE, 2000);
                }

            }
            catch
            {

            }

        }
        #endregion

        #region 设置其他接口输出状态的GPO
        /**
         * 设置其他接口输出状态的GPO
         * gpoNo:GPO接口号
         * value:设置GPO的值
         * */
        private void SetExtendedGpo(MsgAppSetGpo message, byte gpoNo, byte value)
        {
            // The try here only guards this mapping; the caller's own catch handles its errors
            // separately.
            try
            {
                // A null message is left untouched, and the method returns without error.
                if (message == null)
                    return;
                // The port number selects the field directly: 0x21 (33) writes Gpo33 and so on up
                // to 0x40 (64) for Gpo64. For example, typing "40" gives 0x28, which goes to
                // Gpo40.
                switch (gpoNo)
                {
                    // 0x21 is decimal 33, the first port past the thirty-two fixed rows in the
                    // dialog.
                    case 0x21:
                        message.Gpo33 = value;
                        break;
                    case 0x22:
                        message.Gpo34 = value;
                        break;
                    case 0x23:
                        message.Gpo35 = value;
                        break;
                    case 0x24:
                        message.Gpo36 = value;
                        break;
                    case 0x25:
                        message.Gpo37 = value;
                        break;
                    case 0x26:
                        message.Gpo38 = value;
                        break;
                    case 0x27:
                        message.Gpo39 = value;
                        break;
                    case 0x28:
                        message.Gpo40 = value;
                        break;
                    case 0x29:
                        message.Gpo41 = value;
                        break;
                    // 0x2a is decimal 42; the hex case labels count in step with the decimal field
                    // numbers.
                    case 0x2a:
                        message.Gpo42 = value;
                        break;
                    case 0x2b:
                        message.Gpo43 = value;
                        break;
                    case 0x2c:
                        message.Gpo44 = value;
                        break;
                    case 0x2d:
                        message.Gpo45 = value;
                        break;
                    case 0x2e:
                        message.Gpo46 = value;
                        break;
                    case 0x2f:
                        message.Gpo47 = value;
                        break;
                    // 0x30 is decimal 48, not 30. Someone reading the labels as decimal would pick
                    // the wrong port.
                    case 0x30:
                        message.Gpo48 = value;
                        break;
                    case 0x31:
                        message.Gpo49 = value;
                        break;
                    case 0x32:
                        message.Gpo50 = value;
                        break;
                    case 0x33:
                        message.Gpo51 = value;
                        break;
                    case 0x34:
                        message.Gpo52 = value;
                        break;
                    case 0x35:
                        message.Gpo53 = value;
                        break;
                    case 0x36:
                        message.Gpo54 = value;
                        break;
                    case 0x37:
                        message.Gpo55 = value;
                        break;
                    case 0x38:
                        message.Gpo56 = value;
                        break;
                    case 0x39:
                        message.Gpo57 = value;
                        break;
                    case 0x3a:
                        message.Gpo58 = value;
                        break;
                    case 0x3b:
                        message.Gpo59 = value;
                        break;
                    case 0x3c:
                        message.Gpo60 = value;
                        break;
                    case 0x3d:
                        message.Gpo61 = value;
                        break;
                    case 0x3e:
                        message.Gpo62 = value;
                        break;
                    case 0x3f:
                        message.Gpo63 = value;
                        break;
                    // 0x40, decimal 64, is the highest port this mapping can set.
                    case 0x40:
                        message.Gpo64 = value;
                        break;
                    // Port numbers below 33 or above 64 match no case, so nothing is assigned.
                    // Typing "5" or "100" in the extra row sends the message without any extra
                    // port.
                    default:
                        break;
                }
            }
            catch 
            {
            }
        }
        #endregion

        #endregion
    }
}

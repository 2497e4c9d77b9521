/*
 * Button handlers on the FrmTest dialog that build protocol messages from the form's controls,
 * send them through the shared client field and report the outcome with ShowTip. Fourteen handlers
 * send a tag command test that carries the antenna number held in antennaGroupBox.Tag and the
 * selected frequency index; the others drive an antenna point search, a group of SIM password and
 * encrypt/decrypt requests, and a hub port switch. Every sending handler checks the client first:
 * if it is null, that click calls LoadClient and sends nothing. The start button queues
 * RunChipTest on the thread pool, and WriteChipTestDebugMsg lets any thread append timestamped
 * lines to the debug box by marshalling onto the UI thread.
 */
namespace DrataVel.Reader.Demo.Frms
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DrataVel.Reader.Api.Protocol.Gx;
    using DrataVel.Reader.Api.Protocol.GxHub;
    using DrataVel.Reader.Api.Utils;
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmTest : FrmBaseDialog
    {
        /// <summary>
        /// Sends a GETRN test for the antenna and frequency chosen on the form. The reply code
        /// decides between the success tip and the text the reply itself carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGetRnTestClick(object c, EventArgs e)
        {
            // Any exception raised inside, such as a null Tag or one that is not a decimal number,
            // ends the handler with no tip at all.
            try
            {
                // With no client, this click only calls LoadClient and returns; the command is
                // sent on a later click.
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    // The antenna number is kept as text in the group box's Tag and parsed as an
                    // unsigned decimal. For example, a Tag of "2" gives 2, while "-1" or "A"
                    // throws and lands in the catch.
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    // FreqCursor is the combo box index cast to byte with no range check, so with
                    // no selection the index -1 becomes 255 under C#'s default unchecked
                    // conversion.
                    MsgTestGjbGETRN send = new MsgTestGjbGETRN {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    // RtCode and RtMsg are read from the same send object after this call returns,
                    // so the check below depends on the call having filled them in.
                    this.client.SendSynMsg(send);
                    // RtCode 0 counts as success. Any other code shows RtMsg, the reply's own
                    // text, rather than a fixed failure string.
                    if (send.RtCode == 0)
                    {
                        // Every tip in this file passes the same 0x7d0 (2000) as the second
                        // ShowTip argument.
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as the GETRN handler, here sending MsgTestGjbACCESS with the same two fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAccessTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbACCESS send = new MsgTestGjbACCESS {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    // A fresh message is built on every click, so no reply state carries over from
                    // an earlier press.
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbACK, filled from the antenna Tag and the frequency index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAckTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbACK send = new MsgTestGjbACK {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbWRITE. Only the antenna number and frequency index go with it; no data
        /// from the text boxes is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWriteTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbWRITE send = new MsgTestGjbWRITE {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbERASE with the same antenna and frequency fields as the other tag tests.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEraseTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbERASE send = new MsgTestGjbERASE {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbLOCK. A non-zero RtCode shows the reply's RtMsg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLockTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbLOCK send = new MsgTestGjbLOCK {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbKILL with the antenna Tag value and the frequency index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKillTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbKILL send = new MsgTestGjbKILL {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbDIVIDE, built and checked the same way as the GETRN test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDivideTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbDIVIDE send = new MsgTestGjbDIVIDE {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbDISPERSE with the shared antenna and frequency fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDisperseTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbDISPERSE send = new MsgTestGjbDISPERSE {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbSHRINK with the shared antenna and frequency fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShrinkTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbSHRINK send = new MsgTestGjbSHRINK {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbSORT with the shared antenna and frequency fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSortTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbSORT send = new MsgTestGjbSORT {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbQuery. Only a tip is shown; no reply data is put on the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQueryTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbQuery send = new MsgTestGjbQuery {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbQueryRep, filled from the antenna Tag and the frequency index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQueryRepTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbQueryRep send = new MsgTestGjbQueryRep {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends MsgTestGjbREAD. As with the query tests, the outcome appears only as a tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReadTestClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                    MsgTestGjbREAD send = new MsgTestGjbREAD {
                        AntennaNum = antennaNum,
                        FreqCursor = (byte) this.frequencyComboBox.SelectedIndex
                    };
                    this.client.SendSynMsg(send);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(send.RtMsg, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts an antenna auto point search. Unlike the tag tests, a non-zero reply code shows
        /// the fixed SET_FAILURE text rather than the reply's RtMsg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAntAutoPointSearchClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    MsgTestAntAutoPointSearch send = new MsgTestAntAutoPointSearch();
                    // AntennaEnable is set only when the checkbox is ticked. Otherwise the Tag is
                    // never parsed and the field keeps the value a new message starts with.
                    if (this.antennaEnableCheckBox.Checked)
                    {
                        uint antennaNum = uint.Parse(this.antennaGroupBox.Tag.ToString());
                        send.AntennaEnable = antennaNum;
                    }
                    // This overload passes 0x2ee0 (12000) as a second argument, more than the
                    // 0x1f40 (8000) the SIM handlers below pass.
                    this.client.SendSynMsg(send, 0x2ee0);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the hex password in passwordTextBox as a SIM init request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSetSimPasswordClick(object c, EventArgs e)
        {
            try
            {
                // Validation runs before the client check, so a blank password is rejected even
                // when there is no client. Trim makes a field holding only spaces count as blank.
                if (string.IsNullOrEmpty(this.passwordTextBox.Text.Trim()))
                {
                    // The thrown text is never shown, because the catch below ignores the
                    // exception and shows its own fixed resource string.
                    throw new Exception(ResourceStrings.Lookup.B31xGN2Rb4x(0x14B26));
                }
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    // MsgBaseEncryptSimGJB has a sub-parameter for each operation. Only SimInit is
                    // filled here; the other SIM handlers fill SimChangePwd, SimMakeTagPwd, Ecrypt
                    // or Decrypt on the same message type.
                    MsgBaseEncryptSimGJB send = new MsgBaseEncryptSimGJB {
                        SimInit = new ParamGJBSimInit()
                    };
                    // The trimmed text is converted from hex to bytes. If the conversion throws,
                    // the catch shows the same tip as for a blank field.
                    send.SimInit.Pwd = Util.ConvertHexStringToByteArray(this.passwordTextBox.Text.Trim());
                    this.client.SendSynMsg(send, 0x1f40);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
                // One tip covers blank input, conversion errors and exceptions from the send. A
                // reply with a non-zero RtCode shows SET_FAILURE instead.
                base.ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(0x12536), 0x7d0);
            }
        }

        /// <summary>
        /// Changes the SIM password. Both the current and the new password are read as hex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChangeSimPasswordClick(object c, EventArgs e)
        {
            try
            {
                // Both fields must be non-blank after trimming, or no request is built.
                if (string.IsNullOrEmpty(this.passwordTextBox.Text.Trim()) || string.IsNullOrEmpty(this.newPasswordTextBox.Text.Trim()))
                {
                    // The empty message has no effect, because the catch never reads the
                    // exception.
                    throw new Exception("");
                }
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    MsgBaseEncryptSimGJB send = new MsgBaseEncryptSimGJB {
                        SimChangePwd = new ParamGJBSimChangePwd()
                    };
                    // The current password goes in Pwd and the new one in NewPwd, both taken from
                    // the trimmed hex text.
                    send.SimChangePwd.Pwd = Util.ConvertHexStringToByteArray(this.passwordTextBox.Text.Trim());
                    send.SimChangePwd.NewPwd = Util.ConvertHexStringToByteArray(this.newPasswordTextBox.Text.Trim());
                    // A zero RtCode shows the success tip. The form's text boxes are left as they
                    // are either way.
                    this.client.SendSynMsg(send, 0x1f40);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
                base.ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(0x12536), 0x7d0);
            }
        }

        /// <summary>
        /// Asks for a tag password derived from the TID, index and mode fields, and puts the result
        /// into newPasswordTextBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMakeTagPasswordClick(object c, EventArgs e)
        {
            try
            {
                // Only the TID is checked for blank text. Index and mode go straight to hex
                // conversion, and any exception that raises lands in the catch.
                if (string.IsNullOrEmpty(this.tidTextBox.Text.Trim()))
                {
                    throw new Exception("");
                }
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    MsgBaseEncryptSimGJB send = new MsgBaseEncryptSimGJB {
                        SimMakeTagPwd = new ParamGJBSimMakeTagPwd()
                    };
                    send.SimMakeTagPwd.Tid = Util.ConvertHexStringToByteArray(this.tidTextBox.Text.Trim());
                    // Index is sent as the whole converted byte array.
                    send.SimMakeTagPwd.Index = Util.ConvertHexStringToByteArray(this.indexTextBox.Text.Trim());
                    // Mode keeps only element 0 of the converted array. For example, if the text
                    // converts to two bytes, only the first is sent.
                    send.SimMakeTagPwd.Mode = Util.ConvertHexStringToByteArray(this.modeTextBox.Text.Trim())[0];
                    this.client.SendSynMsg(send, 0x1f40);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                        // The result is written as hex into newPasswordTextBox, the same box
                        // OnChangeSimPasswordClick reads as the new password, so a change request
                        // can follow without retyping it.
                        this.newPasswordTextBox.Text = Util.ConvertByteArrayToHexString(send.MakeTagPwdRt);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
                base.ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(0x12536), 0x7d0);
            }
        }

        /// <summary>
        /// Encrypts dataTextBox for the given TID and shows the reply bytes as hex in
        /// resultTextBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEncryptClick(object c, EventArgs e)
        {
            try
            {
                // Encryption needs both a TID and data, given as hex, in dataTextBox.
                if (string.IsNullOrEmpty(this.tidTextBox.Text.Trim()) || string.IsNullOrEmpty(this.dataTextBox.Text.Trim()))
                {
                    throw new Exception("");
                }
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    MsgBaseEncryptSimGJB send = new MsgBaseEncryptSimGJB {
                        Ecrypt = new ParamGJBSimEcrypt()
                    };
                    // Both the TID and the data are parsed as hex text before the request is sent.
                    send.Ecrypt.Tid = Util.ConvertHexStringToByteArray(this.tidTextBox.Text.Trim());
                    send.Ecrypt.Data = Util.ConvertHexStringToByteArray(this.dataTextBox.Text.Trim());
                    this.client.SendSynMsg(send, 0x1f40);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                        // resultTextBox is updated only on a zero RtCode. On failure it keeps its
                        // earlier contents.
                        this.resultTextBox.Text = Util.ConvertByteArrayToHexString(send.EcryptRt);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
                base.ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(0x12536), 0x7d0);
            }
        }

        /// <summary>
        /// Mirrors the encrypt handler with the same TID and data inputs, but fills the Decrypt
        /// parameter and reads the reply from DecryptRt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDecryptClick(object c, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.tidTextBox.Text.Trim()) || string.IsNullOrEmpty(this.dataTextBox.Text.Trim()))
                {
                    throw new Exception("");
                }
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    MsgBaseEncryptSimGJB send = new MsgBaseEncryptSimGJB {
                        Decrypt = new ParamGJBSimDecrypt()
                    };
                    send.Decrypt.Tid = Util.ConvertHexStringToByteArray(this.tidTextBox.Text.Trim());
                    send.Decrypt.Data = Util.ConvertHexStringToByteArray(this.dataTextBox.Text.Trim());
                    this.client.SendSynMsg(send, 0x1f40);
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(OPTION_SUCCESS, 0x7d0);
                        // As with encryption, the result box changes only when the reply code is
                        // 0.
                        this.resultTextBox.Text = Util.ConvertByteArrayToHexString(send.DecryptRt);
                    }
                    else
                    {
                        base.ShowTip(SET_FAILURE, 0x7d0);
                    }
                }
            }
            catch
            {
                base.ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(0x12536), 0x7d0);
            }
        }

        /// <summary>
        /// Switches the hub to the port chosen in portComboBox, going through the client's hub send
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHubPortChangeClick(object c, EventArgs e)
        {
            try
            {
                if (this.client == null)
                {
                    this.LoadClient();
                }
                else
                {
                    // Ports are numbered from 1, so the combo index is shifted up by one before it
                    // is cast to byte.
                    MsgHubChange send = new MsgHubChange {
                        PortIndex = (byte) (this.portComboBox.SelectedIndex + 1)
                    };
                    // The last combo item is mapped to 0xff instead of its number. For example,
                    // with 4 items, indexes 0 to 2 send ports 1 to 3, while index 3 gives 4, which
                    // equals Items.Count, so 0xff is sent.
                    if (send.PortIndex == this.portComboBox.Items.Count)
                    {
                        send.PortIndex = 0xff;
                    }
                    // This uses SendHubSynMsg rather than SendSynMsg, so the request goes through
                    // the client's hub path.
                    this.client.SendHubSynMsg(send);
                    // Only success is reported. A non-zero RtCode, like an exception, leaves no
                    // tip.
                    if (send.RtCode == 0)
                    {
                        base.ShowTip(SET_SUCCESS, 0x7d0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the chip test in the background so that the click handler returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStartClick(object c, EventArgs e)
        {
            // The button is disabled before queueing, so further clicks cannot queue more runs.
            // RestoreButtonState turns it back on.
            this.startButton.Enabled = false;
            this.StartWorkerThread();
        }

        /// <summary>
        /// Re-enables the start button and sets the status label from chipTestPassed. Because it
        /// sets control properties directly, it has to run on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreButtonState()
        {
            this.startButton.Enabled = true;
            if (this.chipTestPassed)
            {
                this.statusLabel.Text = ResourceStrings.Lookup.B31xGN2Rb4x(0x14B3C);
            }
            else
            {
                this.statusLabel.Text = ResourceStrings.Lookup.B31xGN2Rb4x(0x14B4A);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartWorkerThread()
        {
            // QueueUserWorkItem with only a callback passes a null state object to RunChipTest on
            // a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunChipTest));
        }

        /// <summary>
        /// Appends one timestamped line to the debug box and can be called from any thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteChipTestDebugMsg(string msg)
        {
            if (this.debugTextBox.InvokeRequired)
            {
                // From a worker thread, the call is posted to the UI thread with BeginInvoke and
                // the caller does not wait. On the UI thread, the method runs again and takes the
                // else branch.
                this.debugTextBox.BeginInvoke(new WriteDebug(this.WriteChipTestDebugMsg), new object[] { msg });
            }
            else
            {
                // debugLineCount counts appended lines. Once it reaches 0xc350 (50000), the next
                // call clears the box and resets the count before appending, so the box restarts
                // with that one line and a count of 1.
                if (this.debugLineCount >= 0xc350)
                {
                    this.debugLineCount = 0;
                    this.debugTextBox.Clear();
                }
                // Each line is the current time from DateTimeUtils.Now, a separator string from
                // the resources, the message, and a newline.
                this.debugTextBox.AppendText(DateTimeUtils.Now + ResourceStrings.Lookup.B31xGN2Rb4x(0x3618) + msg + Environment.NewLine);
                this.debugLineCount++;
            }
        }
    }
}

/*
 * Provides a Windows Forms dialog that runs single tag operations through a reader client: write,
 * erase, two kinds of lock, kill, reading and writing a QT word, and setting or clearing an EAS
 * flag. Each button handler builds a fresh message from the controls and copies in the antenna
 * mask and the shared selection filter from GetFilterData. It then sends the message synchronously
 * and reports RtCode or RtMsg through ShowTip. FrmEpcOption_Shown prepares the dialog by copying
 * the selected grid row into the filter boxes and selecting the first item of the bank and
 * write-area combos. The custom lock spans two handlers: chkLock_CheckedChanged builds an action
 * word and a mask word in two checkbox Tags, and btnLockSet_Click reads them back. The button
 * handlers and the lock checkbox handler catch every exception and drop it, so bad input ends a
 * click with no message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Dialog that builds one reader message per button, sends it synchronously through the
    /// connected client, and shows the return message. Every operation except the first-row
    /// prefilter shares the filter built by GetFilterData and the password in txtEpcOptionPwd (kill
    /// uses its own box).
    /// </summary>
    public class FrmEpcOption : FrmBaseDialog
    {
        /// <summary>
        /// Client that the handlers send through. Most handlers test it for null and, when it is
        /// null, skip both the send and the tip.
        /// </summary>
        private GClient m_curSetting;
        /// <summary>
        /// Grid row supplied by the caller. It is read only once, in FrmEpcOption_Shown, to prefill
        /// the filter boxes.
        /// </summary>
        private DataGridViewRow m_dgvrSelected;
        /// <summary>
        /// Antenna bitmask copied into every message; 0x01 is used when the parameterless
        /// constructor is used.
        /// </summary>
        private uint AntennaEnable = 0x01;
        private IContainer components;

        /// <summary>
        /// This constructor leaves the client and the row null, so Shown prefills nothing and the
        /// handlers have no client to send through.
        /// </summary>
        public FrmEpcOption()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The row may be null; in that case the filter boxes stay empty and no key filters are
        /// attached to the password boxes.
        /// </summary>
        public FrmEpcOption(GClient clientConn, DataGridViewRow dgvrSelected, uint antennaEnable)
            : this()
        {
            // The client is only stored: this form neither connects it nor disposes it.
            this.m_curSetting = clientConn;
            this.m_dgvrSelected = dgvrSelected;
            // Replaces the 0x01 default for every message this form sends.
            this.AntennaEnable = antennaEnable;
        }

        /// <summary>
        /// Runs on Shown rather than in the constructor so the designer-created controls exist and
        /// the row values land after layout.
        /// </summary>
        private void FrmEpcOption_Shown(object sender, EventArgs e)
        {
            if (this.m_dgvrSelected != null)
            {
                // Each cell is tested for null before ToString, because calling ToString on an
                // empty cell would throw. The PC column's text goes into txtSelectData, which is
                // the box GetFilterData reads when the EPC area is chosen.
                if (this.m_dgvrSelected.Cells[GlobalParam.PC].Value != null)
                {
                    this.txtSelectData.Text = this.m_dgvrSelected.Cells[GlobalParam.PC].Value.ToString();
                }
                if (this.m_dgvrSelected.Cells[GlobalParam.TID].Value != null)
                {
                    this.txtFilterTID.Text = this.m_dgvrSelected.Cells[GlobalParam.TID].Value.ToString();
                }
                // The cell is looked up by the literal column name, so the grid must have a column
                // named Userdata. Otherwise the indexer throws and the rest of this handler is
                // skipped, because Shown has no catch.
                if (this.m_dgvrSelected.Cells["Userdata"].Value != null)
                {
                    this.txtFilterUserData.Text = this.m_dgvrSelected.Cells["Userdata"].Value.ToString();
                }
                // The KeyPress handlers are added only when a row was passed, so without one the
                // password boxes accept any text.
                this.txtEpcOptionPwd.KeyPress += new KeyPressEventHandler(Only_Hex_KeyPress);
                this.txtKillPass.KeyPress += new KeyPressEventHandler(Only_Hex_KeyPress);
            }
            // Selecting index 0 of cboSelectBank means no filter; GetFilterData returns null for
            // it.
            if (this.cboSelectBank.Items.Count > 0)
            {
                this.cboSelectBank.SelectedIndex = 0;
            }
            if (this.cboEpcOptionArea.Items.Count > 0)
            {
                // With index 0 selected here, an untouched area combo makes btnWriteEpc_Click send
                // area 0.
                this.cboEpcOptionArea.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 写EPC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteEpc_Click(object sender, EventArgs e)
        {
            try
            {
                // A new message is built on every click, so fields such as Block, AuthType or
                // KeepCarrier never carry over from an earlier click.
                DrataVel.Reader.Api.Protocol.Gx.MsgBaseWriteEpc msg = new DrataVel.Reader.Api.Protocol.Gx.MsgBaseWriteEpc();
                msg.AntennaEnable = this.AntennaEnable;
                // GetFilterData can throw on a bad offset or bad hex. That exception reaches the
                // empty catch below, so nothing is sent and no tip appears.
                msg.Filter = GetFilterData();
                // BData is bytes, so 32 or more bytes (64+ hex chars) is refused before anything
                // is sent.
                if (msg.Filter != null && msg.Filter.BData.Length >= 32)
                {
                    ShowTip("过滤数据超过32位", 2000);
                    return;
                }
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                // The combo index is sent directly as the area code. If nothing is selected,
                // SelectedIndex -1 cast to byte gives 255 in the default unchecked context.
                msg.Area = (byte)this.cboEpcOptionArea.SelectedIndex;
                // Start is parsed as decimal. Empty or non-numeric text throws and ends the click
                // before anything is sent.
                msg.Start = ushort.Parse(this.txtEpcOptionStart.Text.Trim());
                // Only leading and trailing whitespace is stripped; spaces inside the data stay
                // and reach the hex conversion.
                msg.HexWriteData = Regex.Replace(this.txtEpcOptionData.Text, @"(^\s*)|(\s*$)", "");
                // Pads the hex to whole 16-bit words (4 hex chars). "ABC" becomes "ABC0"; "AB"
                // becomes "AB00"; "ABCDE" becomes "ABCDE0" then "ABCDE000". The odd-length step
                // must run first, or a 3-char input would become 5 chars.
                if (msg.HexWriteData.Length % 2 != 0)
                {
                    msg.HexWriteData += "0";
                }
                if (msg.HexWriteData.Length % 4 != 0)
                {
                    msg.HexWriteData += "00";
                }
                // BwriteData is the byte form of the padded hex. For plain hex input its length is
                // therefore a whole number of 16-bit words; for example, "ABC0" gives 2 bytes.
                msg.BwriteData = Util.ConvertHexStringToByteArray(msg.HexWriteData);
                // The block value is only sent when its checkbox is ticked; otherwise the message
                // keeps its default.
                if (this.chkNXPWriteBlock.Checked)
                    msg.Block = byte.Parse(this.txtNXPWriteBlcok.Text.Trim());
                // AuthType is set to 1 only when the box is ticked. Unticked, the message keeps
                // its own default.
                if (this.chkWriteAuthType.Checked)
                    msg.AuthType = 0x01;
                // Index 1 of cboNXPQT turns on KeepCarrier; index 0 leaves it at the default.
                if (this.cboNXPQT.SelectedIndex == 1)
                    msg.KeepCarrier = 0x01;
                // Optional second filter taken from the extra tab. It is attached only to the
                // write message; other operations ignore that tab.
                if(this.chk_FilterPre.Checked)
                {
                    // A separate ParamEpcFilterPre is created on each click, independent of
                    // msg.Filter, and is filled only from the extra tab's controls.
                    msg.FilterPre = new ParamEpcFilterPre();
                    msg.FilterPre.Area = (byte)cbo_PreArea.SelectedIndex;
                    // The prefilter data is trimmed but not padded, unlike the write data, so an
                    // odd number of hex characters reaches the conversion exactly as typed.
                    msg.FilterPre.HexData = txt_PreData.Text.Trim();
                    msg.FilterPre.BData = Util.ConvertHexStringToByteArray(msg.FilterPre.HexData);
                    // Length is derived from the data, not typed: 4 bytes of data give 32 bits.
                    // The byte cast keeps the value only up to 31 bytes.
                    msg.FilterPre.BitLength = (byte)(msg.FilterPre.BData.Length * 8);
                    // BitStart, Target and Action are parsed as decimal. A Target or Action above
                    // 255 makes byte.Parse throw, and the click ends in the catch.
                    msg.FilterPre.BitStart = ushort.Parse(txt_BitAddress.Text.Trim());
                    msg.FilterPre.Target = byte.Parse(txt_Target.Text.Trim());
                    msg.FilterPre.Action = byte.Parse(txt_Action.Text.Trim());
                }
                // With no client, the message is built but nothing is sent and no tip appears.
                if (this.m_curSetting != null)
                {
                    // The synchronous send returns with msg.RtCode and msg.RtMsg filled in, and
                    // the following lines read them. RtCode 0 is the only value treated as
                    // success.
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        #region lock
        /// <summary>
        /// Simple lock: area and mode are the combo indexes. The index order of cboLockArea and
        /// cboLockMode must match the values the reader expects.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the simple lock path: LockAction and LockMask are left at their message
                // defaults, unlike btnLockSet_Click.
                DrataVel.Reader.Api.Protocol.Gx.MsgBaseLockEpc msg = new DrataVel.Reader.Api.Protocol.Gx.MsgBaseLockEpc();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                msg.Area = (byte)this.cboLockArea.SelectedIndex;
                // Mode is the raw index of cboLockMode. Shown selects an item in neither lock
                // combo, so a combo with no selection gives -1, which the cast turns into 255.
                msg.Mode = (byte)this.cboLockMode.SelectedIndex;
                // IsU9 is set to 1 only when ticked; otherwise the message default stays.
                if (this.chkIsU9.Checked)
                    msg.IsU9 = 0x01;
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the custom lock checkboxes. It keeps two running
        /// 16-bit words as decimal strings in Tags: cboU8EPC.Tag holds the action word ("and"),
        /// cboAccessPwd.Tag holds the mask word ("or"). btnLockSet reads them back in that role.
        /// </summary>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both Tags start as "0" from the designer, so the first change starts from an
                // empty action and mask.
                ushort and = ushort.Parse(this.cboU8EPC.Tag.ToString());
                ushort or = ushort.Parse(this.cboAccessPwd.Tag.ToString());
                // Only CheckBoxX senders are handled. The name comparisons below choose the
                // branch, so a sender whose name matches no branch writes both words back
                // unchanged.
                CheckBoxX chkbx = sender as CheckBoxX;
                if (chkbx != null)
                {
                    // Each memory field owns two bits in both words: bits 0-1 for the cboU8EPC
                    // group, 4-5 for the access password group, 6-7 for the EPC bank group, 8-9
                    // for the user group. Each branch first clears its two bits, then sets them
                    // again from the current checkboxes.
                    if (chkbx.Name.Equals("cboU8EPC"))
                    {
                        // 0xFFFC clears bits 0 and 1 only. Example: cboU8EPC checked with
                        // chkKillPwd checked gives action bits 01 and mask bits 11, so the words
                        // become 1 and 3.
                        and &= 0xFFFC;
                        or &= 0xFFFC;
                        if (this.cboU8EPC.Checked)
                        {
                            // The two checkboxes of a pair exclude each other: checking one
                            // disables the other, and unchecking re-enables it.
                            this.cboU8EPCUser.Enabled = false;
                            // Shifting 0 adds nothing: action bit 1 stays clear while mask bit 1
                            // is set. That difference is what separates this box from its paired
                            // box.
                            and |= (0x00 << 1);
                            or |= (0x01 << 1);
                            if (this.chkKillPwd.Checked)
                            {
                                and |= (0x01 << 0);
                                or |= (0x01 << 0);
                            }
                        }
                        else
                        {
                            this.cboU8EPCUser.Enabled = true;
                        }
                    }
                    // The paired box sets bit 1 in both words, where the first box sets it only in
                    // the mask. Both boxes set bit 0 in both words when the kill-password box is
                    // ticked.
                    if (chkbx.Name.Equals("cboU8EPCUser"))
                    {
                        and &= 0xFFFC;
                        or &= 0xFFFC;
                        if (this.cboU8EPCUser.Checked)
                        {
                            this.cboU8EPC.Enabled = false;
                            // Here action bit 1 is set as well, so with chkKillPwd ticked both
                            // words hold 3 in bits 0-1, where the first box gives action 1 and
                            // mask 3.
                            and |= (0x01 << 1);
                            or |= (0x01 << 1);
                            if (this.chkKillPwd.Checked)
                            {
                                and |= (0x01 << 0);
                                or |= (0x01 << 0);
                            }
                        }
                        else
                        {
                            this.cboU8EPC.Enabled = true;
                        }
                    }
                    // Rebuilds bits 0-1 from the current state when the kill-password box toggles.
                    // If cboU8EPC is unchecked, this branch takes the paired-box pattern: it sets
                    // bit 1 in both words and disables cboU8EPC, whatever cboU8EPCUser shows.
                    if (chkbx.Name.Equals("chkKillPwd"))
                    {
                        and &= 0xFFFC;
                        or &= 0xFFFC;
                        if (this.cboU8EPC.Checked)
                        {
                            this.cboU8EPCUser.Enabled = false;
                            and |= (0x00 << 1);
                            or |= (0x01 << 1);
                            if (this.chkKillPwd.Checked)
                            {
                                and |= (0x01 << 0);
                                or |= (0x01 << 0);
                            }
                        }
                        else
                        {
                            this.cboU8EPC.Enabled = false;
                            and |= (0x01 << 1);
                            or |= (0x01 << 1);
                            if (this.chkKillPwd.Checked)
                            {
                                and |= (0x01 << 0);
                                or |= (0x01 << 0);
                            }
                        }
                    }
                    if (chkbx.Name.Equals("cboAccessPwd"))
                    {
                        // 0xFFCF clears bits 4 and 5. Example: cboAccessPwd plus chkLockPwd gives
                        // action 0x10 and mask 0x30.
                        and &= 0xFFCF;
                        or &= 0xFFCF;
                        if (this.cboAccessPwd.Checked)
                        {
                            this.cboAccessPwdUser.Enabled = false;
                            // Same pattern at bit 5: the mask bit is set and the action bit is
                            // left clear.
                            and |= (0x00 << 5);
                            or |= (0x01 << 5);
                            if (this.chkLockPwd.Checked)
                            {
                                and |= (0x01 << 4);
                                or |= (0x01 << 4);
                            }
                        }
                        else
                        {
                            this.cboAccessPwdUser.Enabled = true;
                        }
                    }
                    if (chkbx.Name.Equals("cboAccessPwdUser"))
                    {
                        and &= 0xFFCF;
                        or &= 0xFFCF;
                        if (this.cboAccessPwdUser.Checked)
                        {
                            this.cboAccessPwd.Enabled = false;
                            and |= (0x01 << 5);
                            or |= (0x01 << 5);
                            if (this.chkLockPwd.Checked)
                            {
                                and |= (0x01 << 4);
                                or |= (0x01 << 4);
                            }
                        }
                        else
                        {
                            this.cboAccessPwd.Enabled = true;
                        }
                    }
                    // Same rebuild as the chkKillPwd branch, applied to bits 4-5. With
                    // cboAccessPwd unchecked, toggling chkLockPwd sets 0x20 in both words, adds
                    // 0x10 when ticked, and disables cboAccessPwd.
                    if (chkbx.Name.Equals("chkLockPwd"))
                    {
                        and &= 0xFFCF;
                        or &= 0xFFCF;
                        if (this.cboAccessPwd.Checked)
                        {
                            this.cboAccessPwdUser.Enabled = false;
                            and |= (0x00 << 5);
                            or |= (0x01 << 5);
                            if (this.chkLockPwd.Checked)
                            {
                                and |= (0x01 << 4);
                                or |= (0x01 << 4);
                            }
                        }
                        else
                        {
                            this.cboAccessPwd.Enabled = false;
                            and |= (0x01 << 5);
                            or |= (0x01 << 5);
                            if (this.chkLockPwd.Checked)
                            {
                                and |= (0x01 << 4);
                                or |= (0x01 << 4);
                            }
                        }
                    }
                    if (chkbx.Name.Equals("cboEPCBank"))
                    {
                        // 0xFF3F clears bits 6 and 7.
                        and &= 0xFF3F;
                        or &= 0xFF3F;
                        if (this.cboEPCBank.Checked)
                        {
                            this.cboEPCBankUser.Enabled = false;
                            // Same pattern at bit 7: the mask gets 0x80 and the action bit stays
                            // clear.
                            and |= (0x00 << 7);
                            or |= (0x01 << 7);
                            if (this.chkLockBank.Checked)
                            {
                                and |= (0x01 << 6);
                                or |= (0x01 << 6);
                            }
                        }
                        else
                        {
                            this.cboEPCBankUser.Enabled = true;
                        }
                    }
                    if (chkbx.Name.Equals("cboEPCBankUser"))
                    {
                        and &= 0xFF3F;
                        or &= 0xFF3F;
                        if (this.cboEPCBankUser.Checked)
                        {
                            this.cboEPCBank.Enabled = false;
                            and |= (0x01 << 7);
                            or |= (0x01 << 7);
                            if (this.chkLockBank.Checked)
                            {
                                and |= (0x01 << 6);
                                or |= (0x01 << 6);
                            }
                        }
                        else
                        {
                            this.cboEPCBank.Enabled = true;
                        }
                    }
                    // Same rule for bits 6-7. With cboEPCBank unchecked, toggling chkLockBank
                    // writes 0x80 to both words, plus 0x40 when chkLockBank is ticked.
                    if (chkbx.Name.Equals("chkLockBank"))
                    {
                        and &= 0xFF3F;
                        or &= 0xFF3F;
                        if (this.cboEPCBank.Checked)
                        {
                            this.cboEPCBankUser.Enabled = false;
                            and |= (0x00 << 7);
                            or |= (0x01 << 7);
                            if (this.chkLockBank.Checked)
                            {
                                and |= (0x01 << 6);
                                or |= (0x01 << 6);
                            }
                        }
                        else
                        {
                            this.cboEPCBank.Enabled = false;
                            and |= (0x01 << 7);
                            or |= (0x01 << 7);
                            if (this.chkLockBank.Checked)
                            {
                                and |= (0x01 << 6);
                                or |= (0x01 << 6);
                            }
                        }
                    }
                    if (chkbx.Name.Equals("cboUserData"))
                    {
                        // 0xFCFF clears bits 8 and 9. Example: cboUserDataUser with chkLockUser
                        // gives action and mask both 0x300 in that field.
                        and &= 0xFCFF;
                        or &= 0xFCFF;
                        if (this.cboUserData.Checked)
                        {
                            this.cboUserDataUser.Enabled = false;
                            and |= (0x00 << 9);
                            or |= (0x01 << 9);
                            if (this.chkLockUser.Checked)
                            {
                                and |= (0x01 << 8);
                                or |= (0x01 << 8);
                            }
                        }
                        else
                        {
                            this.cboUserDataUser.Enabled = true;
                        }
                    }
                    if (chkbx.Name.Equals("cboUserDataUser"))
                    {
                        and &= 0xFCFF;
                        or &= 0xFCFF;
                        if (this.cboUserDataUser.Checked)
                        {
                            this.cboUserData.Enabled = false;
                            and |= (0x01 << 9);
                            or |= (0x01 << 9);
                            if (this.chkLockUser.Checked)
                            {
                                and |= (0x01 << 8);
                                or |= (0x01 << 8);
                            }
                        }
                        else
                        {
                            this.cboUserData.Enabled = true;
                        }
                    }
                    // Same rule for bits 8-9. With cboUserData unchecked, toggling chkLockUser
                    // writes 0x200 to both words, plus 0x100 when it is ticked.
                    if (chkbx.Name.Equals("chkLockUser"))
                    {
                        and &= 0xFCFF;
                        or &= 0xFCFF;
                        if (this.cboUserData.Checked)
                        {
                            this.cboUserDataUser.Enabled = false;
                            and |= (0x00 << 9);
                            or |= (0x01 << 9);
                            if (this.chkLockUser.Checked)
                            {
                                and |= (0x01 << 8);
                                or |= (0x01 << 8);
                            }
                        }
                        else
                        {
                            this.cboUserData.Enabled = false;
                            and |= (0x01 << 9);
                            or |= (0x01 << 9);
                            if (this.chkLockUser.Checked)
                            {
                                and |= (0x01 << 8);
                                or |= (0x01 << 8);
                            }
                        }
                    }
                    // Stored back as decimal text, because btnLockSet parses the Tags with
                    // ushort.Parse.
                    this.cboU8EPC.Tag = and.ToString();
                    this.cboAccessPwd.Tag = or.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Custom lock. Area and Mode are set to 0xFF here, while the words built by
        /// chkLock_CheckedChanged go in LockAction and LockMask; btnLock instead sends the combo
        /// indexes.
        /// </summary>
        private void btnLockSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Same message type as btnLock_Click; the two lock paths differ only in which
                // fields are filled below.
                DrataVel.Reader.Api.Protocol.Gx.MsgBaseLockEpc msg = new DrataVel.Reader.Api.Protocol.Gx.MsgBaseLockEpc();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                msg.Area = (byte)0xFF;
                msg.Mode = (byte)0xFF;
                // If no lock checkbox was ever changed, both words are 0.
                msg.LockAction = ushort.Parse(this.cboU8EPC.Tag.ToString());
                msg.LockMask = ushort.Parse(this.cboAccessPwd.Tag.ToString());
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }

            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Kill uses the password from txtKillPass, not the shared password box, and that box is
        /// limited to hex characters when a row was given.
        /// </summary>
        private void btnKill_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the mask, the filter and the kill-box password are set on this message.
                MsgBaseDestoryEpc msg = new MsgBaseDestoryEpc();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                // Trimmed but not padded or length-checked here; whatever hex remains is passed as
                // typed.
                msg.HexPassword = this.txtKillPass.Text.Trim();
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        private void btnQTGet_Click(object sender, EventArgs e)
        {
            try
            {
                // Same message type as btnQTSet_Click. OptionType, set below, chooses between
                // reading and writing.
                MsgBaseMonzaQT msg = new MsgBaseMonzaQT();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                // OptionType 0 reads the QT word; btnQTSet uses 1 to write it.
                msg.OptionType = 0x00;
                this.m_curSetting.SendSynMsg(msg);
                // 0xFFFF is treated as no valid reading, the same as a failed call.
                if (msg.RtCode == 0x00 && msg.QtParam != 0xFFFF)
                {
                    // Bit 15 selects the cboConsumer item, and bit 14 selects the cboPrivacy item.
                    // Example: 0x8000 gives consumer 1 and privacy 0.
                    this.cboConsumer.SelectedIndex = (msg.QtParam & (0x01 << 15)) >> 15;
                    this.cboPrivacy.SelectedIndex = (msg.QtParam & (0x01 << 14)) >> 14;

                    ShowTip(OPTION_SUCCESS, 2000);
                }
                else
                {
                    // On failure both combos are cleared to -1, which makes btnQTSet return
                    // without sending until the user picks values again.
                    this.cboConsumer.SelectedIndex = -1;
                    this.cboPrivacy.SelectedIndex = -1;
                    ShowTip(msg.RtMsg, 2000);
                }

            }
            catch
            {
            }
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            try
            {
                // Erase reads its own area, start, length and mode controls. Shown prefills none
                // of them, so an empty start or length ends the click in the catch.
                DrataVel.Reader.Api.Protocol.Gx.MsgBaseEraseEpc msg = new DrataVel.Reader.Api.Protocol.Gx.MsgBaseEraseEpc();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                // The area is again the raw combo index. With no selection, -1 becomes 255 in the
                // byte cast.
                msg.Area = (byte)this.cboEraseArea.SelectedIndex;
                msg.Start = ushort.Parse(this.txtEraseStart.Text.Trim());
                // Len is parsed as decimal, like Start, and is not checked here against the size
                // of the chosen area.
                msg.Len = ushort.Parse(this.txtEraseLength.Text.Trim());
                // Block is sent only when the box is ticked, parsed as a decimal byte from
                // txtNXPEraseBlock.
                if (this.chkNXPEraseBlcok.Checked)
                    msg.Block = byte.Parse(this.txtNXPEraseBlock.Text.Trim());
                // Index 1 of the erase mode combo turns on KeepCarrier, matching what cboNXPQT
                // does for writes.
                if (this.cboEraseMode.SelectedIndex == 1)
                    msg.KeepCarrier = 0x01;
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        private void btnQTSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Both combos must have a selection, because their indexes become the bits.
                if (this.cboConsumer.SelectedIndex < 0 || this.cboPrivacy.SelectedIndex < 0)
                    return;
                MsgBaseMonzaQT msg = new MsgBaseMonzaQT();
                msg.AntennaEnable = this.AntennaEnable;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                msg.OptionType = 0x01;
                // The word is built from zero, so every bit other than 15 and 14 is sent as 0.
                msg.QtParam = 0x00;
                // Example: consumer index 1 with privacy index 0 gives 0x8000, and both at 1 give
                // 0xC000. Each combo holds two items, so an index can only shift in a 0 or a 1.
                msg.QtParam = (ushort)(msg.QtParam | (this.cboConsumer.SelectedIndex << 15));
                msg.QtParam = (ushort)(msg.QtParam | (this.cboPrivacy.SelectedIndex << 14));
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }

        }

        private void btnNXP002_0_Click(object sender, EventArgs e)
        {
            try
            {
                // The set and clear handlers differ only in ChangeEas. Both send the shared filter
                // and password.
                MsgBaseNXPChangeEAS msg = new MsgBaseNXPChangeEAS();
                msg.AntennaEnable = this.AntennaEnable;
                // ChangeEas 1 sets the EAS flag; btnNXPEasClear sends 0 to clear it.
                msg.ChangeEas = 0x01;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        private void btnNXPEasClear_Click(object sender, EventArgs e)
        {
            try
            {
                MsgBaseNXPChangeEAS msg = new MsgBaseNXPChangeEAS();
                msg.AntennaEnable = this.AntennaEnable;
                // 0 clears the flag set by btnNXP002_0.
                msg.ChangeEas = 0x00;
                msg.Filter = GetFilterData();
                msg.HexPassword = this.txtEpcOptionPwd.Text.Trim();
                if (this.m_curSetting != null)
                {
                    this.m_curSetting.SendSynMsg(msg);
                    if (msg.RtCode == 0x00)
                        ShowTip(OPTION_SUCCESS, 2000);
                    else
                        ShowTip(msg.RtMsg, 2000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the shared selection filter. Returns null when index 0 is chosen. A parse error,
        /// for example on a non-numeric offset, is passed on to the caller, so nothing is sent.
        /// Callers send a null filter as is.
        /// </summary>
        private ParamEpcFilter GetFilterData()
        {
            // Starts as null, so index 0 of cboSelectBank, or -1 with no selection, returns no
            // filter because neither passes the test below.
            ParamEpcFilter filter = null;
            try
            {
                if (this.cboSelectBank.SelectedIndex > 0)
                {
                    filter = new ParamEpcFilter();
                    // Combo indexes 1..4 map to areas 0..3, so the combo order must follow
                    // eEpcWriteArea: Reserved, EPC, TID, User.
                    filter.Area = (byte)(this.cboSelectBank.SelectedIndex - 1);
                    // Offset is a bit address, typed in decimal.
                    filter.BitStart = ushort.Parse(this.txtSelectOffset.Text.Trim());
                    // Each area reads its own text box, so the data must be typed into the box
                    // that matches the chosen bank. The other boxes are ignored for this call.
                    switch ((eEpcWriteArea)filter.Area)
                    {
                        case eEpcWriteArea.Reserved:
                            {
                                filter.HexData = this.txtFilterAccessPwd.Text.Trim();
                                break;
                            }
                        case eEpcWriteArea.EPC:
                            {
                                filter.HexData = this.txtSelectData.Text.Trim();
                                break;
                            }
                        case eEpcWriteArea.TID:
                            {
                                filter.HexData = this.txtFilterTID.Text.Trim();
                                break;
                            }
                        case eEpcWriteArea.User:
                            {
                                filter.HexData = this.txtFilterUserData.Text.Trim();
                                break;
                            }
                    }
                    // For an area outside the four cases, HexData stays unset and the conversion
                    // decides the outcome.
                    filter.BData = Util.ConvertHexStringToByteArray(filter.HexData);
                    // Length always covers the whole typed data: "E200" is 2 bytes, so 16 bits.
                    filter.BitLength = (byte)(filter.BData.Length * 8);
                }
            }
            catch
            {
                // Rethrows the original exception, so the calling handler's catch receives the
                // parse or conversion error and stops before sending.
                throw;
            }
            // Returns either null or a filter whose BitLength comes from its data. Only
            // btnWriteEpc_Click caps the data at under 32 bytes, which keeps that length within a
            // byte; the other handlers send it unchecked.
            return filter;
        }

        /// <summary>
        /// Standard designer dispose: the components container is released only on explicit
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates every control, loads texts and positions from the form's
        /// resources, attaches each panel to its tab item, and wires the Click, CheckedChanged and
        /// Shown handlers. Only cboU8EPC and cboAccessPwd get a Tag of "0", and
        /// chkLock_CheckedChanged and btnLockSet_Click depend on those starting values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEpcOption));
            this.tabSet_QT = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cboNXPQT = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.cboEpcOptionArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.chkWriteAuthType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNXPWriteBlock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtEpcOptionData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnWriteEpc = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.txtNXPWriteBlcok = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEpcOptionStart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chk_FilterPre = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.txt_Target = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_Action = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_BitAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_PreData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbo_PreArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnNXPEasClear = new System.Windows.Forms.Button();
            this.btnNXP002_0 = new System.Windows.Forms.Button();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chkNXPEraseBlcok = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtNXPEraseBlock = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.txtEraseLength = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cboEraseMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.cboEraseArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.btnErase = new System.Windows.Forms.Button();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.txtEraseStart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem10 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.cboPrivacy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.cboConsumer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.btnQTSet = new System.Windows.Forms.Button();
            this.btnQTGet = new System.Windows.Forms.Button();
            this.superTabItem13 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnKill = new System.Windows.Forms.Button();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtKillPass = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cboUserData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLockUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboUserDataUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLockBank = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboEPCBankUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboEPCBank = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboAccessPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLockPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboAccessPwdUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkKillBlock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkKillPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboU8EPCUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboU8EPC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnLockSet = new System.Windows.Forms.Button();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem11 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chkIsU9 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboLockArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.cboLockMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.comboItem30 = new DevComponents.Editors.ComboItem();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.btnLock = new System.Windows.Forms.Button();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.gbEpcId = new System.Windows.Forms.GroupBox();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.txtFilterAccessPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cboSelectBank = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem31 = new DevComponents.Editors.ComboItem();
            this.comboItem32 = new DevComponents.Editors.ComboItem();
            this.comboItem33 = new DevComponents.Editors.ComboItem();
            this.comboItem34 = new DevComponents.Editors.ComboItem();
            this.comboItem35 = new DevComponents.Editors.ComboItem();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.txtEpcOptionPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.txtFilterUserData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFilterTID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSelectData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.txtSelectOffset = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.tabSet_QT)).BeginInit();
            this.tabSet_QT.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.gbEpcId.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSet_QT
            // 
            this.tabSet_QT.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            // 
            // 
            // 
            this.tabSet_QT.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.tabSet_QT.ControlBox.MenuBox.Name = "";
            this.tabSet_QT.ControlBox.Name = "";
            this.tabSet_QT.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabSet_QT.ControlBox.MenuBox,
            this.tabSet_QT.ControlBox.CloseBox});
            this.tabSet_QT.Controls.Add(this.superTabControlPanel4);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel2);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel7);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel1);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel6);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel10);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel5);
            this.tabSet_QT.Controls.Add(this.superTabControlPanel3);
            resources.ApplyResources(this.tabSet_QT, "tabSet_QT");
            this.tabSet_QT.ForeColor = System.Drawing.Color.Black;
            this.tabSet_QT.Name = "tabSet_QT";
            this.tabSet_QT.ReorderTabsEnabled = true;
            this.tabSet_QT.SelectedTabIndex = 0;
            this.tabSet_QT.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem3,
            this.superTabItem11,
            this.superTabItem9,
            this.superTabItem13,
            this.superTabItem10,
            this.superTabItem4,
            this.superTabItem2});
            this.tabSet_QT.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.cboNXPQT);
            this.superTabControlPanel2.Controls.Add(this.cboEpcOptionArea);
            this.superTabControlPanel2.Controls.Add(this.chkWriteAuthType);
            this.superTabControlPanel2.Controls.Add(this.chkNXPWriteBlock);
            this.superTabControlPanel2.Controls.Add(this.txtEpcOptionData);
            this.superTabControlPanel2.Controls.Add(this.btnWriteEpc);
            this.superTabControlPanel2.Controls.Add(this.labelX5);
            this.superTabControlPanel2.Controls.Add(this.labelX6);
            this.superTabControlPanel2.Controls.Add(this.labelX9);
            this.superTabControlPanel2.Controls.Add(this.labelX10);
            this.superTabControlPanel2.Controls.Add(this.labelX11);
            this.superTabControlPanel2.Controls.Add(this.txtNXPWriteBlcok);
            this.superTabControlPanel2.Controls.Add(this.txtEpcOptionStart);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem1;
            // 
            // cboNXPQT
            // 
            this.cboNXPQT.DisplayMember = "Text";
            this.cboNXPQT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboNXPQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNXPQT.ForeColor = System.Drawing.Color.Black;
            this.cboNXPQT.FormattingEnabled = true;
            resources.ApplyResources(this.cboNXPQT, "cboNXPQT");
            this.cboNXPQT.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.cboNXPQT.Name = "cboNXPQT";
            this.cboNXPQT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // cboEpcOptionArea
            // 
            this.cboEpcOptionArea.DisplayMember = "Text";
            this.cboEpcOptionArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboEpcOptionArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEpcOptionArea.ForeColor = System.Drawing.Color.Black;
            this.cboEpcOptionArea.FormattingEnabled = true;
            resources.ApplyResources(this.cboEpcOptionArea, "cboEpcOptionArea");
            this.cboEpcOptionArea.Items.AddRange(new object[] {
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6});
            this.cboEpcOptionArea.Name = "cboEpcOptionArea";
            this.cboEpcOptionArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // chkWriteAuthType
            // 
            this.chkWriteAuthType.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkWriteAuthType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWriteAuthType.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkWriteAuthType, "chkWriteAuthType");
            this.chkWriteAuthType.Name = "chkWriteAuthType";
            this.chkWriteAuthType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkNXPWriteBlock
            // 
            this.chkNXPWriteBlock.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkNXPWriteBlock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNXPWriteBlock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkNXPWriteBlock, "chkNXPWriteBlock");
            this.chkNXPWriteBlock.Name = "chkNXPWriteBlock";
            this.chkNXPWriteBlock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // txtEpcOptionData
            // 
            this.txtEpcOptionData.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEpcOptionData.Border.Class = "TextBoxBorder";
            this.txtEpcOptionData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEpcOptionData.DisabledBackColor = System.Drawing.Color.White;
            this.txtEpcOptionData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEpcOptionData, "txtEpcOptionData");
            this.txtEpcOptionData.Name = "txtEpcOptionData";
            this.txtEpcOptionData.PreventEnterBeep = true;
            // 
            // btnWriteEpc
            // 
            this.btnWriteEpc.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnWriteEpc.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnWriteEpc, "btnWriteEpc");
            this.btnWriteEpc.Name = "btnWriteEpc";
            this.btnWriteEpc.UseVisualStyleBackColor = false;
            this.btnWriteEpc.Click += new System.EventHandler(this.btnWriteEpc_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.ForeColor = System.Drawing.Color.Black;
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.ForeColor = System.Drawing.Color.Black;
            this.labelX6.Name = "labelX6";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.ForeColor = System.Drawing.Color.Black;
            this.labelX9.Name = "labelX9";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.ForeColor = System.Drawing.Color.Black;
            this.labelX10.Name = "labelX10";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.ForeColor = System.Drawing.Color.Black;
            this.labelX11.Name = "labelX11";
            // 
            // txtNXPWriteBlcok
            // 
            this.txtNXPWriteBlcok.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNXPWriteBlcok.Border.Class = "TextBoxBorder";
            this.txtNXPWriteBlcok.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNXPWriteBlcok.DisabledBackColor = System.Drawing.Color.White;
            this.txtNXPWriteBlcok.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtNXPWriteBlcok, "txtNXPWriteBlcok");
            this.txtNXPWriteBlcok.Name = "txtNXPWriteBlcok";
            this.txtNXPWriteBlcok.PreventEnterBeep = true;
            // 
            // txtEpcOptionStart
            // 
            this.txtEpcOptionStart.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEpcOptionStart.Border.Class = "TextBoxBorder";
            this.txtEpcOptionStart.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEpcOptionStart.DisabledBackColor = System.Drawing.Color.White;
            this.txtEpcOptionStart.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEpcOptionStart, "txtEpcOptionStart");
            this.txtEpcOptionStart.Name = "txtEpcOptionStart";
            this.txtEpcOptionStart.PreventEnterBeep = true;
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel2;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Controls.Add(this.chk_FilterPre);
            this.superTabControlPanel7.Controls.Add(this.labelX12);
            this.superTabControlPanel7.Controls.Add(this.labelX13);
            this.superTabControlPanel7.Controls.Add(this.labelX14);
            this.superTabControlPanel7.Controls.Add(this.labelX15);
            this.superTabControlPanel7.Controls.Add(this.txt_Target);
            this.superTabControlPanel7.Controls.Add(this.txt_Action);
            this.superTabControlPanel7.Controls.Add(this.txt_BitAddress);
            this.superTabControlPanel7.Controls.Add(this.txt_PreData);
            this.superTabControlPanel7.Controls.Add(this.cbo_PreArea);
            resources.ApplyResources(this.superTabControlPanel7, "superTabControlPanel7");
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.TabItem = this.superTabItem2;
            // 
            // chk_FilterPre
            // 
            this.chk_FilterPre.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chk_FilterPre.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chk_FilterPre, "chk_FilterPre");
            this.chk_FilterPre.ForeColor = System.Drawing.Color.Black;
            this.chk_FilterPre.Name = "chk_FilterPre";
            this.chk_FilterPre.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            // 
            // txt_Target
            // 
            this.txt_Target.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txt_Target.Border.Class = "TextBoxBorder";
            this.txt_Target.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Target.DisabledBackColor = System.Drawing.Color.White;
            this.txt_Target.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_Target, "txt_Target");
            this.txt_Target.Name = "txt_Target";
            this.txt_Target.PreventEnterBeep = true;
            // 
            // txt_Action
            // 
            this.txt_Action.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txt_Action.Border.Class = "TextBoxBorder";
            this.txt_Action.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Action.DisabledBackColor = System.Drawing.Color.White;
            this.txt_Action.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_Action, "txt_Action");
            this.txt_Action.Name = "txt_Action";
            this.txt_Action.PreventEnterBeep = true;
            // 
            // txt_BitAddress
            // 
            this.txt_BitAddress.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txt_BitAddress.Border.Class = "TextBoxBorder";
            this.txt_BitAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_BitAddress.DisabledBackColor = System.Drawing.Color.White;
            this.txt_BitAddress.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_BitAddress, "txt_BitAddress");
            this.txt_BitAddress.Name = "txt_BitAddress";
            this.txt_BitAddress.PreventEnterBeep = true;
            // 
            // txt_PreData
            // 
            this.txt_PreData.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txt_PreData.Border.Class = "TextBoxBorder";
            this.txt_PreData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_PreData.DisabledBackColor = System.Drawing.Color.White;
            this.txt_PreData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_PreData, "txt_PreData");
            this.txt_PreData.Name = "txt_PreData";
            this.txt_PreData.PreventEnterBeep = true;
            // 
            // cbo_PreArea
            // 
            this.cbo_PreArea.DisplayMember = "Text";
            this.cbo_PreArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbo_PreArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_PreArea.ForeColor = System.Drawing.Color.Black;
            this.cbo_PreArea.FormattingEnabled = true;
            resources.ApplyResources(this.cbo_PreArea, "cbo_PreArea");
            this.cbo_PreArea.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11});
            this.cbo_PreArea.Name = "cbo_PreArea";
            this.cbo_PreArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // comboItem10
            // 
            resources.ApplyResources(this.comboItem10, "comboItem10");
            // 
            // comboItem11
            // 
            resources.ApplyResources(this.comboItem11, "comboItem11");
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel7;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            resources.ApplyResources(this.superTabItem2, "superTabItem2");
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.btnNXPEasClear);
            this.superTabControlPanel1.Controls.Add(this.btnNXP002_0);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem4;
            // 
            // btnNXPEasClear
            // 
            this.btnNXPEasClear.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNXPEasClear.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnNXPEasClear, "btnNXPEasClear");
            this.btnNXPEasClear.Name = "btnNXPEasClear";
            this.btnNXPEasClear.UseVisualStyleBackColor = false;
            this.btnNXPEasClear.Click += new System.EventHandler(this.btnNXPEasClear_Click);
            // 
            // btnNXP002_0
            // 
            this.btnNXP002_0.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNXP002_0.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnNXP002_0, "btnNXP002_0");
            this.btnNXP002_0.Name = "btnNXP002_0";
            this.btnNXP002_0.UseVisualStyleBackColor = false;
            this.btnNXP002_0.Click += new System.EventHandler(this.btnNXP002_0_Click);
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel1;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            resources.ApplyResources(this.superTabItem4, "superTabItem4");
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.chkNXPEraseBlcok);
            this.superTabControlPanel6.Controls.Add(this.labelX2);
            this.superTabControlPanel6.Controls.Add(this.txtNXPEraseBlock);
            this.superTabControlPanel6.Controls.Add(this.labelX20);
            this.superTabControlPanel6.Controls.Add(this.txtEraseLength);
            this.superTabControlPanel6.Controls.Add(this.cboEraseMode);
            this.superTabControlPanel6.Controls.Add(this.cboEraseArea);
            this.superTabControlPanel6.Controls.Add(this.btnErase);
            this.superTabControlPanel6.Controls.Add(this.labelX1);
            this.superTabControlPanel6.Controls.Add(this.labelX3);
            this.superTabControlPanel6.Controls.Add(this.labelX21);
            this.superTabControlPanel6.Controls.Add(this.txtEraseStart);
            resources.ApplyResources(this.superTabControlPanel6, "superTabControlPanel6");
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.TabItem = this.superTabItem10;
            // 
            // chkNXPEraseBlcok
            // 
            this.chkNXPEraseBlcok.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkNXPEraseBlcok.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNXPEraseBlcok.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkNXPEraseBlcok, "chkNXPEraseBlcok");
            this.chkNXPEraseBlcok.Name = "chkNXPEraseBlcok";
            this.chkNXPEraseBlcok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Name = "labelX2";
            // 
            // txtNXPEraseBlock
            // 
            this.txtNXPEraseBlock.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNXPEraseBlock.Border.Class = "TextBoxBorder";
            this.txtNXPEraseBlock.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNXPEraseBlock.DisabledBackColor = System.Drawing.Color.White;
            this.txtNXPEraseBlock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtNXPEraseBlock, "txtNXPEraseBlock");
            this.txtNXPEraseBlock.Name = "txtNXPEraseBlock";
            this.txtNXPEraseBlock.PreventEnterBeep = true;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.ForeColor = System.Drawing.Color.Black;
            this.labelX20.Name = "labelX20";
            // 
            // txtEraseLength
            // 
            this.txtEraseLength.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEraseLength.Border.Class = "TextBoxBorder";
            this.txtEraseLength.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEraseLength.DisabledBackColor = System.Drawing.Color.White;
            this.txtEraseLength.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEraseLength, "txtEraseLength");
            this.txtEraseLength.Name = "txtEraseLength";
            this.txtEraseLength.PreventEnterBeep = true;
            // 
            // cboEraseMode
            // 
            this.cboEraseMode.DisplayMember = "Text";
            this.cboEraseMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboEraseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEraseMode.ForeColor = System.Drawing.Color.Black;
            this.cboEraseMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboEraseMode, "cboEraseMode");
            this.cboEraseMode.Items.AddRange(new object[] {
            this.comboItem12,
            this.comboItem13});
            this.cboEraseMode.Name = "cboEraseMode";
            this.cboEraseMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem12
            // 
            resources.ApplyResources(this.comboItem12, "comboItem12");
            // 
            // comboItem13
            // 
            resources.ApplyResources(this.comboItem13, "comboItem13");
            // 
            // cboEraseArea
            // 
            this.cboEraseArea.DisplayMember = "Text";
            this.cboEraseArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboEraseArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEraseArea.ForeColor = System.Drawing.Color.Black;
            this.cboEraseArea.FormattingEnabled = true;
            resources.ApplyResources(this.cboEraseArea, "cboEraseArea");
            this.cboEraseArea.Items.AddRange(new object[] {
            this.comboItem14,
            this.comboItem15,
            this.comboItem16,
            this.comboItem17});
            this.cboEraseArea.Name = "cboEraseArea";
            this.cboEraseArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem14
            // 
            resources.ApplyResources(this.comboItem14, "comboItem14");
            // 
            // comboItem15
            // 
            resources.ApplyResources(this.comboItem15, "comboItem15");
            // 
            // comboItem16
            // 
            resources.ApplyResources(this.comboItem16, "comboItem16");
            // 
            // comboItem17
            // 
            resources.ApplyResources(this.comboItem17, "comboItem17");
            // 
            // btnErase
            // 
            this.btnErase.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnErase.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnErase, "btnErase");
            this.btnErase.Name = "btnErase";
            this.btnErase.UseVisualStyleBackColor = false;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Name = "labelX1";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Name = "labelX3";
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.ForeColor = System.Drawing.Color.Black;
            this.labelX21.Name = "labelX21";
            // 
            // txtEraseStart
            // 
            this.txtEraseStart.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEraseStart.Border.Class = "TextBoxBorder";
            this.txtEraseStart.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEraseStart.DisabledBackColor = System.Drawing.Color.White;
            this.txtEraseStart.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEraseStart, "txtEraseStart");
            this.txtEraseStart.Name = "txtEraseStart";
            this.txtEraseStart.PreventEnterBeep = true;
            // 
            // superTabItem10
            // 
            this.superTabItem10.AttachedControl = this.superTabControlPanel6;
            this.superTabItem10.GlobalItem = false;
            this.superTabItem10.Name = "superTabItem10";
            resources.ApplyResources(this.superTabItem10, "superTabItem10");
            // 
            // superTabControlPanel10
            // 
            this.superTabControlPanel10.Controls.Add(this.labelX18);
            this.superTabControlPanel10.Controls.Add(this.cboPrivacy);
            this.superTabControlPanel10.Controls.Add(this.cboConsumer);
            this.superTabControlPanel10.Controls.Add(this.btnQTSet);
            this.superTabControlPanel10.Controls.Add(this.btnQTGet);
            resources.ApplyResources(this.superTabControlPanel10, "superTabControlPanel10");
            this.superTabControlPanel10.Name = "superTabControlPanel10";
            this.superTabControlPanel10.TabItem = this.superTabItem13;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.ForeColor = System.Drawing.Color.Black;
            this.labelX18.Name = "labelX18";
            // 
            // cboPrivacy
            // 
            this.cboPrivacy.DisplayMember = "Text";
            this.cboPrivacy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPrivacy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrivacy.ForeColor = System.Drawing.Color.Black;
            this.cboPrivacy.FormattingEnabled = true;
            resources.ApplyResources(this.cboPrivacy, "cboPrivacy");
            this.cboPrivacy.Items.AddRange(new object[] {
            this.comboItem18,
            this.comboItem19});
            this.cboPrivacy.Name = "cboPrivacy";
            this.cboPrivacy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem18
            // 
            resources.ApplyResources(this.comboItem18, "comboItem18");
            // 
            // comboItem19
            // 
            resources.ApplyResources(this.comboItem19, "comboItem19");
            // 
            // cboConsumer
            // 
            this.cboConsumer.DisplayMember = "Text";
            this.cboConsumer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboConsumer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConsumer.ForeColor = System.Drawing.Color.Black;
            this.cboConsumer.FormattingEnabled = true;
            resources.ApplyResources(this.cboConsumer, "cboConsumer");
            this.cboConsumer.Items.AddRange(new object[] {
            this.comboItem20,
            this.comboItem21});
            this.cboConsumer.Name = "cboConsumer";
            this.cboConsumer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem20
            // 
            resources.ApplyResources(this.comboItem20, "comboItem20");
            // 
            // comboItem21
            // 
            resources.ApplyResources(this.comboItem21, "comboItem21");
            // 
            // btnQTSet
            // 
            this.btnQTSet.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnQTSet.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnQTSet, "btnQTSet");
            this.btnQTSet.Name = "btnQTSet";
            this.btnQTSet.UseVisualStyleBackColor = false;
            this.btnQTSet.Click += new System.EventHandler(this.btnQTSet_Click);
            // 
            // btnQTGet
            // 
            this.btnQTGet.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnQTGet.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnQTGet, "btnQTGet");
            this.btnQTGet.Name = "btnQTGet";
            this.btnQTGet.UseVisualStyleBackColor = false;
            this.btnQTGet.Click += new System.EventHandler(this.btnQTGet_Click);
            // 
            // superTabItem13
            // 
            this.superTabItem13.AttachedControl = this.superTabControlPanel10;
            this.superTabItem13.GlobalItem = false;
            this.superTabItem13.Name = "superTabItem13";
            resources.ApplyResources(this.superTabItem13, "superTabItem13");
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.btnKill);
            this.superTabControlPanel5.Controls.Add(this.labelX4);
            this.superTabControlPanel5.Controls.Add(this.txtKillPass);
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.superTabItem9;
            // 
            // btnKill
            // 
            this.btnKill.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnKill.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnKill, "btnKill");
            this.btnKill.Name = "btnKill";
            this.btnKill.UseVisualStyleBackColor = false;
            this.btnKill.Click += new System.EventHandler(this.btnKill_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Name = "labelX4";
            // 
            // txtKillPass
            // 
            this.txtKillPass.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtKillPass.Border.Class = "TextBoxBorder";
            this.txtKillPass.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtKillPass.DisabledBackColor = System.Drawing.Color.White;
            this.txtKillPass.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtKillPass, "txtKillPass");
            this.txtKillPass.Name = "txtKillPass";
            this.txtKillPass.PreventEnterBeep = true;
            // 
            // superTabItem9
            // 
            this.superTabItem9.AttachedControl = this.superTabControlPanel5;
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            resources.ApplyResources(this.superTabItem9, "superTabItem9");
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.cboUserData);
            this.superTabControlPanel3.Controls.Add(this.chkLockUser);
            this.superTabControlPanel3.Controls.Add(this.cboUserDataUser);
            this.superTabControlPanel3.Controls.Add(this.chkLockBank);
            this.superTabControlPanel3.Controls.Add(this.cboEPCBankUser);
            this.superTabControlPanel3.Controls.Add(this.cboEPCBank);
            this.superTabControlPanel3.Controls.Add(this.cboAccessPwd);
            this.superTabControlPanel3.Controls.Add(this.chkLockPwd);
            this.superTabControlPanel3.Controls.Add(this.cboAccessPwdUser);
            this.superTabControlPanel3.Controls.Add(this.chkKillBlock);
            this.superTabControlPanel3.Controls.Add(this.chkKillPwd);
            this.superTabControlPanel3.Controls.Add(this.cboU8EPCUser);
            this.superTabControlPanel3.Controls.Add(this.cboU8EPC);
            this.superTabControlPanel3.Controls.Add(this.btnLockSet);
            this.superTabControlPanel3.Controls.Add(this.labelX24);
            this.superTabControlPanel3.Controls.Add(this.labelX25);
            this.superTabControlPanel3.Controls.Add(this.labelX26);
            this.superTabControlPanel3.Controls.Add(this.labelX27);
            this.superTabControlPanel3.Controls.Add(this.labelX28);
            this.superTabControlPanel3.Controls.Add(this.labelX29);
            this.superTabControlPanel3.Controls.Add(this.labelX30);
            this.superTabControlPanel3.Controls.Add(this.labelX31);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItem11;
            // 
            // cboUserData
            // 
            this.cboUserData.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboUserData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboUserData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboUserData, "cboUserData");
            this.cboUserData.Name = "cboUserData";
            this.cboUserData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboUserData.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkLockUser
            // 
            this.chkLockUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkLockUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLockUser.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkLockUser, "chkLockUser");
            this.chkLockUser.Name = "chkLockUser";
            this.chkLockUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLockUser.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboUserDataUser
            // 
            this.cboUserDataUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboUserDataUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboUserDataUser.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboUserDataUser, "cboUserDataUser");
            this.cboUserDataUser.Name = "cboUserDataUser";
            this.cboUserDataUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboUserDataUser.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkLockBank
            // 
            this.chkLockBank.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkLockBank.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLockBank.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkLockBank, "chkLockBank");
            this.chkLockBank.Name = "chkLockBank";
            this.chkLockBank.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLockBank.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboEPCBankUser
            // 
            this.cboEPCBankUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboEPCBankUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboEPCBankUser.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboEPCBankUser, "cboEPCBankUser");
            this.cboEPCBankUser.Name = "cboEPCBankUser";
            this.cboEPCBankUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboEPCBankUser.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboEPCBank
            // 
            this.cboEPCBank.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboEPCBank.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboEPCBank.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboEPCBank, "cboEPCBank");
            this.cboEPCBank.Name = "cboEPCBank";
            this.cboEPCBank.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboEPCBank.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboAccessPwd
            // 
            this.cboAccessPwd.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboAccessPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboAccessPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboAccessPwd, "cboAccessPwd");
            this.cboAccessPwd.Name = "cboAccessPwd";
            this.cboAccessPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboAccessPwd.Tag = "0";
            this.cboAccessPwd.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkLockPwd
            // 
            this.chkLockPwd.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkLockPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLockPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkLockPwd, "chkLockPwd");
            this.chkLockPwd.Name = "chkLockPwd";
            this.chkLockPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLockPwd.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboAccessPwdUser
            // 
            this.cboAccessPwdUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboAccessPwdUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboAccessPwdUser.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboAccessPwdUser, "cboAccessPwdUser");
            this.cboAccessPwdUser.Name = "cboAccessPwdUser";
            this.cboAccessPwdUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboAccessPwdUser.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkKillBlock
            // 
            this.chkKillBlock.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkKillBlock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkKillBlock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkKillBlock, "chkKillBlock");
            this.chkKillBlock.Name = "chkKillBlock";
            this.chkKillBlock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // chkKillPwd
            // 
            this.chkKillPwd.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkKillPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkKillPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkKillPwd, "chkKillPwd");
            this.chkKillPwd.Name = "chkKillPwd";
            this.chkKillPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkKillPwd.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboU8EPCUser
            // 
            this.cboU8EPCUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboU8EPCUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboU8EPCUser.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboU8EPCUser, "cboU8EPCUser");
            this.cboU8EPCUser.Name = "cboU8EPCUser";
            this.cboU8EPCUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboU8EPCUser.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // cboU8EPC
            // 
            this.cboU8EPC.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cboU8EPC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboU8EPC.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cboU8EPC, "cboU8EPC");
            this.cboU8EPC.Name = "cboU8EPC";
            this.cboU8EPC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboU8EPC.Tag = "0";
            this.cboU8EPC.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // btnLockSet
            // 
            this.btnLockSet.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnLockSet.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnLockSet, "btnLockSet");
            this.btnLockSet.Name = "btnLockSet";
            this.btnLockSet.UseVisualStyleBackColor = false;
            this.btnLockSet.Click += new System.EventHandler(this.btnLockSet_Click);
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX24, "labelX24");
            this.labelX24.ForeColor = System.Drawing.Color.Black;
            this.labelX24.Name = "labelX24";
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX25, "labelX25");
            this.labelX25.ForeColor = System.Drawing.Color.Black;
            this.labelX25.Name = "labelX25";
            // 
            // labelX26
            // 
            this.labelX26.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX26, "labelX26");
            this.labelX26.ForeColor = System.Drawing.Color.Black;
            this.labelX26.Name = "labelX26";
            // 
            // labelX27
            // 
            this.labelX27.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX27, "labelX27");
            this.labelX27.ForeColor = System.Drawing.Color.Black;
            this.labelX27.Name = "labelX27";
            // 
            // labelX28
            // 
            this.labelX28.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX28, "labelX28");
            this.labelX28.ForeColor = System.Drawing.Color.Black;
            this.labelX28.Name = "labelX28";
            // 
            // labelX29
            // 
            this.labelX29.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX29, "labelX29");
            this.labelX29.ForeColor = System.Drawing.Color.Black;
            this.labelX29.Name = "labelX29";
            // 
            // labelX30
            // 
            this.labelX30.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX30, "labelX30");
            this.labelX30.ForeColor = System.Drawing.Color.Black;
            this.labelX30.Name = "labelX30";
            // 
            // labelX31
            // 
            this.labelX31.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX31, "labelX31");
            this.labelX31.ForeColor = System.Drawing.Color.Black;
            this.labelX31.Name = "labelX31";
            // 
            // superTabItem11
            // 
            this.superTabItem11.AttachedControl = this.superTabControlPanel3;
            this.superTabItem11.GlobalItem = false;
            this.superTabItem11.Name = "superTabItem11";
            resources.ApplyResources(this.superTabItem11, "superTabItem11");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.chkIsU9);
            this.superTabControlPanel4.Controls.Add(this.cboLockArea);
            this.superTabControlPanel4.Controls.Add(this.cboLockMode);
            this.superTabControlPanel4.Controls.Add(this.labelX32);
            this.superTabControlPanel4.Controls.Add(this.labelX33);
            this.superTabControlPanel4.Controls.Add(this.btnLock);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem3;
            // 
            // chkIsU9
            // 
            this.chkIsU9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkIsU9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkIsU9.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.chkIsU9, "chkIsU9");
            this.chkIsU9.Name = "chkIsU9";
            this.chkIsU9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cboLockArea
            // 
            this.cboLockArea.DisplayMember = "Text";
            this.cboLockArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLockArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLockArea.ForeColor = System.Drawing.Color.Black;
            this.cboLockArea.FormattingEnabled = true;
            resources.ApplyResources(this.cboLockArea, "cboLockArea");
            this.cboLockArea.Items.AddRange(new object[] {
            this.comboItem22,
            this.comboItem23,
            this.comboItem24,
            this.comboItem25,
            this.comboItem26});
            this.cboLockArea.Name = "cboLockArea";
            this.cboLockArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem22
            // 
            resources.ApplyResources(this.comboItem22, "comboItem22");
            // 
            // comboItem23
            // 
            resources.ApplyResources(this.comboItem23, "comboItem23");
            // 
            // comboItem24
            // 
            resources.ApplyResources(this.comboItem24, "comboItem24");
            // 
            // comboItem25
            // 
            resources.ApplyResources(this.comboItem25, "comboItem25");
            // 
            // comboItem26
            // 
            resources.ApplyResources(this.comboItem26, "comboItem26");
            // 
            // cboLockMode
            // 
            this.cboLockMode.DisplayMember = "Text";
            this.cboLockMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLockMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLockMode.ForeColor = System.Drawing.Color.Black;
            this.cboLockMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboLockMode, "cboLockMode");
            this.cboLockMode.Items.AddRange(new object[] {
            this.comboItem27,
            this.comboItem28,
            this.comboItem29,
            this.comboItem30});
            this.cboLockMode.Name = "cboLockMode";
            this.cboLockMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem27
            // 
            resources.ApplyResources(this.comboItem27, "comboItem27");
            // 
            // comboItem28
            // 
            resources.ApplyResources(this.comboItem28, "comboItem28");
            // 
            // comboItem29
            // 
            resources.ApplyResources(this.comboItem29, "comboItem29");
            // 
            // comboItem30
            // 
            resources.ApplyResources(this.comboItem30, "comboItem30");
            // 
            // labelX32
            // 
            this.labelX32.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX32, "labelX32");
            this.labelX32.ForeColor = System.Drawing.Color.Black;
            this.labelX32.Name = "labelX32";
            // 
            // labelX33
            // 
            this.labelX33.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX33, "labelX33");
            this.labelX33.ForeColor = System.Drawing.Color.Black;
            this.labelX33.Name = "labelX33";
            // 
            // btnLock
            // 
            this.btnLock.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnLock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnLock, "btnLock");
            this.btnLock.Name = "btnLock";
            this.btnLock.UseVisualStyleBackColor = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel4;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            resources.ApplyResources(this.superTabItem3, "superTabItem3");
            // 
            // gbEpcId
            // 
            this.gbEpcId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.gbEpcId.Controls.Add(this.labelX35);
            this.gbEpcId.Controls.Add(this.txtFilterAccessPwd);
            this.gbEpcId.Controls.Add(this.cboSelectBank);
            this.gbEpcId.Controls.Add(this.label6);
            this.gbEpcId.Controls.Add(this.txtEpcOptionPwd);
            this.gbEpcId.Controls.Add(this.labelX7);
            this.gbEpcId.Controls.Add(this.labelX8);
            this.gbEpcId.Controls.Add(this.labelX36);
            this.gbEpcId.Controls.Add(this.txtFilterUserData);
            this.gbEpcId.Controls.Add(this.txtFilterTID);
            this.gbEpcId.Controls.Add(this.txtSelectData);
            this.gbEpcId.Controls.Add(this.label5);
            this.gbEpcId.Controls.Add(this.txtSelectOffset);
            resources.ApplyResources(this.gbEpcId, "gbEpcId");
            this.gbEpcId.ForeColor = System.Drawing.Color.Black;
            this.gbEpcId.Name = "gbEpcId";
            this.gbEpcId.TabStop = false;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX35.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX35, "labelX35");
            this.labelX35.Name = "labelX35";
            // 
            // txtFilterAccessPwd
            // 
            this.txtFilterAccessPwd.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFilterAccessPwd.Border.Class = "TextBoxBorder";
            this.txtFilterAccessPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilterAccessPwd.DisabledBackColor = System.Drawing.Color.White;
            this.txtFilterAccessPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtFilterAccessPwd, "txtFilterAccessPwd");
            this.txtFilterAccessPwd.Name = "txtFilterAccessPwd";
            this.txtFilterAccessPwd.PreventEnterBeep = true;
            // 
            // cboSelectBank
            // 
            this.cboSelectBank.DisplayMember = "Text";
            this.cboSelectBank.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSelectBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectBank.ForeColor = System.Drawing.Color.Black;
            this.cboSelectBank.FormattingEnabled = true;
            resources.ApplyResources(this.cboSelectBank, "cboSelectBank");
            this.cboSelectBank.Items.AddRange(new object[] {
            this.comboItem31,
            this.comboItem32,
            this.comboItem33,
            this.comboItem34,
            this.comboItem35});
            this.cboSelectBank.Name = "cboSelectBank";
            this.cboSelectBank.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem31
            // 
            resources.ApplyResources(this.comboItem31, "comboItem31");
            // 
            // comboItem32
            // 
            resources.ApplyResources(this.comboItem32, "comboItem32");
            // 
            // comboItem33
            // 
            resources.ApplyResources(this.comboItem33, "comboItem33");
            // 
            // comboItem34
            // 
            resources.ApplyResources(this.comboItem34, "comboItem34");
            // 
            // comboItem35
            // 
            resources.ApplyResources(this.comboItem35, "comboItem35");
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtEpcOptionPwd
            // 
            this.txtEpcOptionPwd.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEpcOptionPwd.Border.Class = "TextBoxBorder";
            this.txtEpcOptionPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEpcOptionPwd.DisabledBackColor = System.Drawing.Color.White;
            this.txtEpcOptionPwd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEpcOptionPwd, "txtEpcOptionPwd");
            this.txtEpcOptionPwd.Name = "txtEpcOptionPwd";
            this.txtEpcOptionPwd.PreventEnterBeep = true;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX36
            // 
            this.labelX36.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.labelX36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX36.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX36, "labelX36");
            this.labelX36.Name = "labelX36";
            // 
            // txtFilterUserData
            // 
            this.txtFilterUserData.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFilterUserData.Border.Class = "TextBoxBorder";
            this.txtFilterUserData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilterUserData.DisabledBackColor = System.Drawing.Color.White;
            this.txtFilterUserData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtFilterUserData, "txtFilterUserData");
            this.txtFilterUserData.Name = "txtFilterUserData";
            this.txtFilterUserData.PreventEnterBeep = true;
            // 
            // txtFilterTID
            // 
            this.txtFilterTID.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFilterTID.Border.Class = "TextBoxBorder";
            this.txtFilterTID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilterTID.DisabledBackColor = System.Drawing.Color.White;
            this.txtFilterTID.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtFilterTID, "txtFilterTID");
            this.txtFilterTID.Name = "txtFilterTID";
            this.txtFilterTID.PreventEnterBeep = true;
            // 
            // txtSelectData
            // 
            this.txtSelectData.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtSelectData.Border.Class = "TextBoxBorder";
            this.txtSelectData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSelectData.DisabledBackColor = System.Drawing.Color.White;
            this.txtSelectData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtSelectData, "txtSelectData");
            this.txtSelectData.Name = "txtSelectData";
            this.txtSelectData.PreventEnterBeep = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // 
            // 
            this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtSelectOffset
            // 
            this.txtSelectOffset.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtSelectOffset.Border.Class = "TextBoxBorder";
            this.txtSelectOffset.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSelectOffset.DisabledBackColor = System.Drawing.Color.White;
            this.txtSelectOffset.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtSelectOffset, "txtSelectOffset");
            this.txtSelectOffset.Name = "txtSelectOffset";
            this.txtSelectOffset.PreventEnterBeep = true;
            // 
            // FrmEpcOption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSet_QT);
            this.Controls.Add(this.gbEpcId);
            this.Name = "FrmEpcOption";
            this.Shown += new System.EventHandler(this.FrmEpcOption_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tabSet_QT)).EndInit();
            this.tabSet_QT.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel7.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel10.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.gbEpcId.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Fields
        /// <summary>
        /// Holds the shared filter and password controls outside the tabs, so they apply to
        /// whichever tab's button is pressed.
        /// </summary>
        private GroupBox gbEpcId;
        private LabelX label5;
        private TextBoxX txtSelectOffset;
        private LabelX labelX35;
        private TextBoxX txtSelectData;
        private LabelX labelX7;
        private LabelX labelX8;
        private TextBoxX txtFilterUserData;
        private TextBoxX txtFilterTID;
        private Button btnWriteEpc;
        /// <summary>
        /// Holds the eight operation tabs. Their order on screen comes from Tabs.AddRange, not from
        /// the order the panels are added to Controls.
        /// </summary>
        private SuperTabControl tabSet_QT;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel4;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel10;
        private SuperTabItem superTabItem13;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem superTabItem9;
        /// <summary>
        /// Five items: index 0 means no filter, and indexes 1 to 4 choose the area in
        /// GetFilterData.
        /// </summary>
        private ComboBoxEx cboSelectBank;
        private ComboItem comboItem31;
        private ComboItem comboItem33;
        private ComboItem comboItem34;
        private ComboItem comboItem35;
        private Button btnKill;
        private Button btnLock;
        private LabelX labelX11;
        private LabelX labelX5;
        private TextBoxX txtEpcOptionData;
        private LabelX labelX10;
        private TextBoxX txtEpcOptionStart;
        private CheckBoxX chkNXPWriteBlock;
        private TextBoxX txtNXPWriteBlcok;
        private LabelX labelX9;
        private LabelX labelX32;
        /// <summary>
        /// Four items; the selected index is sent as the simple lock mode.
        /// </summary>
        private ComboBoxEx cboLockMode;
        private ComboItem comboItem27;
        private ComboItem comboItem28;
        private ComboItem comboItem29;
        private ComboItem comboItem30;
        private LabelX labelX36;
        private LabelX label6;
        /// <summary>
        /// Password sent by every operation except kill.
        /// </summary>
        private TextBoxX txtEpcOptionPwd;
        private ComboBoxEx cboEpcOptionArea;
        /// <summary>
        /// Five items; the selected index is sent directly as the simple lock area.
        /// </summary>
        private ComboBoxEx cboLockArea;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem22;
        private ComboItem comboItem23;
        private ComboItem comboItem24;
        private ComboItem comboItem25;
        private ComboItem comboItem26;
        private Button btnQTSet;
        private Button btnQTGet;
        private ComboBoxEx cboPrivacy;
        private ComboItem comboItem18;
        private ComboItem comboItem19;
        private ComboBoxEx cboConsumer;
        private ComboItem comboItem20;
        private ComboItem comboItem21;
        private LabelX labelX18;
        /// <summary>
        /// Two items. Index 1 sets KeepCarrier on write; with no selection nothing is set.
        /// </summary>
        private ComboBoxEx cboNXPQT;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private LabelX labelX6;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem superTabItem10;
        private LabelX labelX20;
        private TextBoxX txtEraseLength;
        /// <summary>
        /// Two items; index 1 sets KeepCarrier on erase.
        /// </summary>
        private ComboBoxEx cboEraseMode;
        private ComboItem comboItem12;
        private ComboItem comboItem13;
        private ComboBoxEx cboEraseArea;
        private ComboItem comboItem14;
        private ComboItem comboItem15;
        private ComboItem comboItem16;
        private ComboItem comboItem17;
        private Button btnErase;
        private LabelX labelX1;
        private LabelX labelX3;
        private LabelX labelX21;
        private TextBoxX txtEraseStart;
        private CheckBoxX chkNXPEraseBlcok;
        private LabelX labelX2;
        private TextBoxX txtNXPEraseBlock;
        private CheckBoxX chkIsU9;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabItem superTabItem11;
        private Button btnLockSet;
        private LabelX labelX24;
        private LabelX labelX25;
        private LabelX labelX26;
        private LabelX labelX27;
        private LabelX labelX28;
        private LabelX labelX29;
        private LabelX labelX30;
        private LabelX labelX31;
        /// <summary>
        /// Its Tag carries the custom-lock mask word as decimal text, in addition to its role as a
        /// checkbox.
        /// </summary>
        private CheckBoxX cboAccessPwd;
        private CheckBoxX cboAccessPwdUser;
        private CheckBoxX chkKillBlock;
        private CheckBoxX cboU8EPCUser;
        /// <summary>
        /// Its Tag carries the custom-lock action word as decimal text, in addition to its role as
        /// a checkbox.
        /// </summary>
        private CheckBoxX cboU8EPC;
        private CheckBoxX cboUserData;
        private CheckBoxX cboEPCBank;
        private CheckBoxX cboUserDataUser;
        private CheckBoxX cboEPCBankUser;
        private CheckBoxX chkLockUser;
        private CheckBoxX chkLockBank;
        private CheckBoxX chkLockPwd;
        private CheckBoxX chkKillPwd;
        private CheckBoxX chkWriteAuthType;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem4;
        private Button btnNXPEasClear;
        private Button btnNXP002_0;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem superTabItem2;
        private CheckBoxX chk_FilterPre;
        private LabelX labelX12;
        private LabelX labelX13;
        private LabelX labelX14;
        private LabelX labelX15;
        private TextBoxX txt_Target;
        private TextBoxX txt_Action;
        private TextBoxX txt_BitAddress;
        /// <summary>
        /// Hex data for the optional prefilter. Its byte length sets FilterPre.BitLength.
        /// </summary>
        private TextBoxX txt_PreData;
        /// <summary>
        /// Five items. The index goes straight into FilterPre.Area, without the minus-one shift
        /// that GetFilterData applies to cboSelectBank.
        /// </summary>
        private ComboBoxEx cbo_PreArea;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private ComboItem comboItem9;
        private ComboItem comboItem10;
        private ComboItem comboItem11;
        private ComboItem comboItem32;
        private LabelX labelX33;
        private TextBoxX txtFilterAccessPwd;
        private LabelX labelX4;
        /// <summary>
        /// Only btnKill_Click reads this box.
        /// </summary>
        private TextBoxX txtKillPass;
        #endregion
    }
}

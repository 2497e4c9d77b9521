/*
 * Dialog for two 6B commands on one tag chosen by its UID. Each button builds a message from the
 * text boxes, checks it through CheckInput, and only then sends it with the antenna the caller
 * gave. All of this work runs inside Try.
 */
using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 6B tag access on the tag whose UID (TID column) is given: write bytes from a byte address,
    /// lock one byte. 6B has no password.
    /// </summary>
    public class Frm6bOption : FrmReaderDialog
    {
        private TextBox txtTid;
        private TextBox txtStart;
        private TextBox txtData;
        private TextBox txtLockIndex;

        public Frm6bOption(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "6B标签操作";
            // Prefilled from the selected row's TID cell; the user can edit it before sending.
            txtTid = AddBox("TID", Cell(GlobalParam.TID));
            txtStart = AddBox("起始地址(字节)", "8");
            txtData = AddBox("数据(HEX)", "");
            AddButton("写入", btnWrite_Click);
            txtLockIndex = AddBox("锁定地址(字节)", "8");
            AddButton("锁定", btnLock_Click);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                MsgBaseWrite6b msg = new MsgBaseWrite6b();
                msg.AntennaEnable = antenna;
                msg.HexTid = txtTid.Text.Trim();
                msg.HexWriteData = txtData.Text.Trim();
                if (msg.HexWriteData.Length % 2 != 0)
                {
                    // Pads an odd-length hex string to whole bytes with a trailing zero, so "ABC"
                    // is sent as "ABC0". This happens before the check and before the byte
                    // conversion.
                    msg.HexWriteData += "0";
                }
                if (CheckInput(msg.HexWriteData, msg.HexTid, null))
                {
                    // Parsed as a decimal byte: "8" gives 8, while a value above 255 or any
                    // non-digit throws inside Try before anything is sent.
                    msg.Start = byte.Parse(txtStart.Text.Trim());
                    msg.BwriteData = Util.ConvertHexStringToByteArray(msg.HexWriteData);
                    Send(msg);
                }
            });
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                MsgBaseLock6b msg = new MsgBaseLock6b();
                msg.AntennaEnable = antenna;
                msg.HexTid = txtTid.Text.Trim();
                // The TID is passed as both checked values because this command carries no data.
                if (CheckInput(msg.HexTid, msg.HexTid, null))
                {
                    // Uses the same decimal byte parsing as the write start address.
                    msg.LockIndex = byte.Parse(txtLockIndex.Text.Trim());
                    Send(msg);
                }
            });
        }
    }
}

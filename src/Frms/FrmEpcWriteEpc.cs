using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes a new EPC to the selected tag: the PC word (length in words) and the EPC from word 1
    /// of the EPC area, matched on the tag's current EPC.
    /// </summary>
    public class FrmEpcWriteEpc : FrmReaderDialog
    {
        private TextBox txtEpc;
        private TextBox txtNewEpc;
        private TextBox txtPwd;

        public FrmEpcWriteEpc(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "写EPC";
            txtEpc = AddBox("当前EPC", Cell(GlobalParam.PC));
            txtEpc.ReadOnly = true;
            txtNewEpc = AddBox("新EPC(HEX)", txtEpc.Text);
            txtPwd = AddBox("访问密码", "00000000");
            AddButton("写入", btnWrite_Click);
        }

        /// <summary>
        /// The write message of the tag's protocol.
        /// </summary>
        protected virtual MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteEpc();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteWords(NewWrite(), txtEpc.Text, txtPwd.Text, 1, "1", txtNewEpc.Text, true);
        }
    }
}

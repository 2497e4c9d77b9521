using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes user data (area 3) of the selected tag from a word address, matched on its EPC.
    /// </summary>
    public class FrmEpcWriteUserdata : FrmReaderDialog
    {
        private TextBox txtEpc;
        private TextBox txtStart;
        private TextBox txtData;
        private TextBox txtPwd;

        public FrmEpcWriteUserdata(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "写用户区";
            txtEpc = AddBox("当前EPC", Cell(GlobalParam.PC));
            txtEpc.ReadOnly = true;
            txtStart = AddBox("起始地址(字)", "0");
            txtData = AddBox("数据(HEX)", Cell("Userdata"));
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
            WriteWords(NewWrite(), txtEpc.Text, txtPwd.Text, 3, txtStart.Text, txtData.Text, false);
        }
    }
}

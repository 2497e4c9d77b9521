using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;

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

        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                MsgBaseWriteEpc msg = new MsgBaseWriteEpc();
                msg.AntennaEnable = antenna;
                msg.Filter = Filter(1, 32, txtEpc.Text.Trim());
                msg.HexWriteData = PadWords(txtData.Text);
                if (!CheckInput(msg.HexWriteData, txtPwd.Text.Trim(), msg.Filter))
                {
                    return;
                }
                msg.HexPassword = txtPwd.Text.Trim();
                msg.Area = 3;
                msg.Start = ushort.Parse(txtStart.Text.Trim());
                msg.BwriteData = Util.ConvertHexStringToByteArray(msg.HexWriteData);
                Send(msg);
            }
            catch
            {
                ShowTip(RCL.Val("txt_param_tips"), 2000);
            }
        }
    }
}

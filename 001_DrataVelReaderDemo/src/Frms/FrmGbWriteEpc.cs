using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes a new code to the selected GB tag: the PC word (length in words) and the EPC from word 1
    /// of the EPC area, matched on the tag's current EPC.
    /// </summary>
    public class FrmGbWriteEpc : FrmReaderDialog
    {
        private TextBox txtEpc;
        private TextBox txtNewEpc;
        private TextBox txtPwd;

        public FrmGbWriteEpc(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "写EPC";
            txtEpc = AddBox("当前EPC", Cell(GlobalParam.PC));
            txtEpc.ReadOnly = true;
            txtNewEpc = AddBox("新EPC(HEX)", txtEpc.Text);
            txtPwd = AddBox("访问密码", "00000000");
            AddButton("写入", btnWrite_Click);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                MsgBaseWriteGb msg = new MsgBaseWriteGb();
                msg.AntennaEnable = antenna;
                msg.Filter = Filter(1, 32, txtEpc.Text.Trim());
                string data = PadWords(txtNewEpc.Text);
                if (!CheckInput(data, txtPwd.Text.Trim(), msg.Filter))
                {
                    return;
                }
                msg.HexPassword = txtPwd.Text.Trim();
                msg.Area = 1;
                msg.Start = 1;
                msg.HexWriteData = (data.Length / 4 << 11).ToString("X4") + data;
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

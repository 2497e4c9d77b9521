using System;
using System.Text;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Utils;
using Newtonsoft.Json.Linq;
using Message = DrataVel.Reader.Api.Protocol.Gx.Message;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Custom command: a command frame typed in hex (first the last inventory frame the main
    /// window packed) is decoded with the SDK's frame codec, sent to the reader and its answer
    /// shown in hex.
    /// </summary>
    public class FrmCustomCommand : FrmReaderDialog
    {
        private TextBox txtCommand;
        private TextBox txtAnswer;

        public FrmCustomCommand(MainFormV4 mainForm)
            : base(mainForm.clientConn, null, 0)
        {
            this.Text = "自定义命令";
            txtCommand = AddRow("命令(HEX)", new TextBox { Multiline = true, Height = 90, Text = mainForm.lastInventoryMsg });
            AddButton("发送", btnSend_Click);
            txtAnswer = AddRow("应答(HEX)", new TextBox { Multiline = true, ReadOnly = true, Height = 90 });
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                JObject frame = Wire.Parse(Encoding.UTF8.GetString(Util.ConvertHexStringToByteArray(txtCommand.Text.Trim())));
                Message msg = Wire.NewMessage((string)frame["type"]);
                Wire.Fill(frame["body"], msg);
                Send(msg);
                msg.pack();
                txtAnswer.Text = Util.ConvertByteArrayToHexString(msg.toBytes());
            });
        }
    }
}

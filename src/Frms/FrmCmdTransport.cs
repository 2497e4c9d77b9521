/*
 * Sends hex data through the reader on a numbered transport channel and lists what the reader
 * passes back. The send button checks both inputs, then builds an MsgAppNTransport from the
 * channel number and the hex bytes and sends it. Answers do not come back from Send; they arrive
 * later through the client's OnEncapedNTransport event, which this form subscribes to while it is
 * open.
 */
using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Command pass-through: hex data sent through the reader on a transport channel; the data
    /// the reader passes back arrives as N-transport reports and is listed here (the main window
    /// logs them too).
    /// </summary>
    public class FrmCmdTransport : FrmReaderDialog
    {
        private TextBox txtIndex;
        private TextBox txtData;
        private TextBox txtAnswer;

        public FrmCmdTransport(MainFormV4 mainForm)
            : base(mainForm.clientConn, null, 0)
        {
            this.Text = "命令透传";
            txtIndex = AddBox("通道", "0");
            txtData = AddBox("数据(HEX)", "");
            AddButton("发送", btnSend_Click);
            txtAnswer = AddRow("应答(HEX)", new TextBox { Multiline = true, ReadOnly = true, Height = 90 });
            client.OnEncapedNTransport += OnEncapedNTransport;
            // Unsubscribing on close matters: without it the client's event would still hold this
            // form's handler and keep calling into a closed form.
            this.FormClosed += (s, e) => client.OnEncapedNTransport -= OnEncapedNTransport;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                if (CheckInput(txtData.Text.Trim(), txtIndex.Text.Trim(), null))
                {
                    MsgAppNTransport msg = new MsgAppNTransport();
                    // byte.Parse only accepts 0 to 255, so a larger or non-numeric channel throws
                    // inside the Try wrapper before anything is sent.
                    msg.Index = byte.Parse(txtIndex.Text.Trim());
                    msg.TransportData = Util.ConvertHexStringToByteArray(txtData.Text.Trim());
                    Send(msg);
                }
            });
        }

        private void OnEncapedNTransport(EncapedLogNTransport msg)
        {
            if (InvokeRequired)
            {
                // Reports can be raised on a thread other than the UI thread. BeginInvoke queues
                // the same call on the form's thread without blocking the sender, and the return
                // keeps the off-thread run away from the text box.
                BeginInvoke(new delegateEncapedNTransport(OnEncapedNTransport), msg);
                return;
            }
            // Each report adds one line: the channel index, a colon, then the returned bytes as
            // hex.
            txtAnswer.AppendText(msg.logAppNTransport.Index + ": " + Util.ConvertByteArrayToHexString(msg.logAppNTransport.TransportData) + Environment.NewLine);
        }
    }
}

/*
 * Builds a text report from four synchronous queries, sent one after another on the UI thread when
 * the window is first shown and on each refresh. Each line shows the answer when that query's
 * RtCode is 0 and the reader's message otherwise, so one failed query does not hide the others.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Reader information: the answers to the version, capability, reader-info and MAC queries,
    /// asked when the window is shown and again on refresh.
    /// </summary>
    public class FrmInfo : FrmReaderDialog
    {
        private TextBox txtInfo;

        public FrmInfo(GClient clientConn)
            : base(clientConn, null, 0)
        {
            this.Text = "设备信息";
            txtInfo = AddRow(null, new TextBox { Multiline = true, ReadOnly = true, Size = new Size(300, 150) });
            AddButton("刷新", btnRefresh_Click);
            // Hooking Shown fills the box without a click; the handler ignores its arguments, so
            // it serves both events.
            this.Shown += btnRefresh_Click;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StringBuilder text = new StringBuilder("读写器: " + client.Name + Environment.NewLine);
            MsgAppGetBaseVersion version = new MsgAppGetBaseVersion();
            client.SendSynMsg(version);
            text.AppendLine("版本: " + (version.RtCode == 0 ? "兼容" : version.RtMsg));
            MsgBaseGetCapabilities capabilities = new MsgBaseGetCapabilities();
            client.SendSynMsg(capabilities);
            text.AppendLine(capabilities.RtCode == 0 ? "天线数: " + capabilities.AntennaCount + Environment.NewLine
                + "功率: " + capabilities.MinPower + " - " + capabilities.MaxPower + " dBm" : capabilities.RtMsg);
            MsgAppGetReaderInfo info = new MsgAppGetReaderInfo();
            client.SendSynMsg(info);
            text.AppendLine("IMEI: " + (info.RtCode == 0 ? info.Imei : info.RtMsg));
            MsgAppGetEthernetMac mac = new MsgAppGetEthernetMac();
            client.SendSynMsg(mac);
            text.AppendLine("MAC: " + (mac.RtCode == 0 ? mac.EthernetMac : mac.RtMsg));
            // The whole text is replaced rather than appended, so repeated refreshes do not pile
            // up.
            txtInfo.Text = text.ToString();
        }
    }
}

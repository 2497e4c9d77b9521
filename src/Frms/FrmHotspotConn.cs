/*
 * Collects a password for one WiFi network name fixed at construction and sends both to the reader
 * in a single synchronous set-hotspot message. The dialog closes with OK only when the reader
 * answers with code 0. Otherwise the reader's message shows as a tip, and the user can try again
 * or cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Asks the password of the chosen WiFi hotspot and tells the reader to connect to it.
    /// </summary>
    public class FrmHotspotConn : FrmBaseDialog
    {
        private GClient clientConn;
        private string ssid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        public FrmHotspotConn(GClient clientConn, string ssid)
        {
            this.clientConn = clientConn;
            this.ssid = ssid;
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // With no link nothing is sent and the dialog stays open.
                if (clientConn == null) return;
                MsgAppSetWifiHotspot msg = new MsgAppSetWifiHotspot();
                msg.SSID = ssid;
                msg.Password = txtPassword.Text;
                clientConn.SendSynMsg(msg);
                // A nonzero RtCode keeps the dialog open so the password can be corrected.
                if (msg.RtCode == 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    ShowTip(msg.RtMsg, 2000);
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            Label lblSsid = new Label();
            Label lblPassword = new Label();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            lblSsid.Bounds = new Rectangle(20, 20, 300, 20);
            lblSsid.Text = "WiFi: " + ssid;
            lblPassword.Bounds = new Rectangle(20, 55, 50, 20);
            lblPassword.Text = "密码";
            this.txtPassword.Bounds = new Rectangle(75, 52, 240, 22);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnOk.Bounds = new Rectangle(150, 95, 75, 25);
            this.btnOk.Text = "连接";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Bounds = new Rectangle(240, 95, 75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 135);
            this.Controls.AddRange(new Control[] { lblSsid, lblPassword, this.txtPassword, this.btnOk, this.btnCancel });
            this.Name = "FrmHotspotConn";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "连接WiFi";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Reads or writes one 16-bit word through a reader connection. Each button builds a new
 * MsgBaseSuperRW from the start value, the hex password and the antenna value, then sends it
 * synchronously over the GClient given to the constructor. It reports the result with ShowTip. The
 * write takes its word from txtData, and the read puts the returned word back into txtData. The
 * two handlers share only the fields set at construction and the three text boxes, so they can run
 * in any order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DevComponents.DotNetBar;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Language;
using DrataVel.Reader.Api.Utils;

using System.Net.Sockets;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmSuperRw : FrmBaseDialog
    {
        #region Constructions and Destructions

        /// <summary>
        /// This stays null when the parameterless constructor is used, yet both handlers call it.
        /// </summary>
        GClient _client = null;
        /// <summary>
        /// Copied into every message's AntennaEnable; it stays 1 unless the two-argument
        /// constructor sets it.
        /// </summary>
        uint m_iAntennaEnable = 1;

        public FrmSuperRw()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor creates the controls before the connection and
        /// antenna value are stored.
        /// </summary>
        public FrmSuperRw(GClient clientConn, uint antennaEnable)
            : this()
        {
            _client = clientConn;
            m_iAntennaEnable = antennaEnable;
        }

        #endregion

        /// <summary>
        /// MyOk's Click runs this handler. It writes one 16-bit word and needs all three fields
        /// filled.
        /// </summary>
        private void btnTagWrite_Click(object sender, EventArgs e)
        {

            // Any exception from parsing, hex conversion or the send is caught and shown as a tip,
            // so the handler always returns normally.
            try
            {
                // Trim makes a field holding only spaces count as empty, so nothing is sent until
                // all three fields hold text.
                if (string.IsNullOrEmpty(this.txtData.Text.Trim())
                    || string.IsNullOrEmpty(this.txtStart.Text.Trim())
                    || string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    this.ShowTip(RCL.Val("txt_param_tips"), 2000);
                    return;
                }

                MsgBaseSuperRW msg = new MsgBaseSuperRW();
                msg.AntennaEnable = m_iAntennaEnable;

                // The start address is parsed as decimal. Text that is not a number, or is above
                // 65535, throws and lands in the catch below.
                msg.Start = UInt16.Parse(this.txtStart.Text.Trim());
                byte[] temp = Util.ConvertHexStringToByteArray(this.txtPassword.Text.Trim());
                // The hex text is reversed so that little-endian BitConverter reads it as written.
                // "1234" gives {12,34}, reversed {34,12}, which reads as 0x1234. Only the first
                // two reversed bytes are read, so "11223344" gives 0x3344. A single byte throws.
                Array.Reverse(temp);
                msg.Auth = BitConverter.ToUInt16(temp, 0);
                byte[] data = Util.ConvertHexStringToByteArray(this.txtData.Text.Trim());
                Array.Reverse(data);
                // The data text goes through the same reversal as the password, so "ABCD" is sent
                // as 0xABCD. Longer text keeps only its last two bytes.
                msg.WriteData = BitConverter.ToUInt16(data, 0);
                // 0x01 writes and 0x00 reads, as the two handlers show.
                msg.RwType = 0x01;
                // The call is synchronous; RtCode and RtMsg are read back from msg once it
                // returns.
                _client.SendSynMsg(msg);
                // 0x00 is the only code treated as success; any other code shows the reader's
                // RtMsg text instead.
                if (msg.RtCode == 0x00)
                {
                    ShowTip(FrmBaseDialog.OPTION_SUCCESS, 2000);
                }
                else
                {
                    ShowTip(msg.RtMsg, 2000);
                }

            }
            catch(Exception ex)
            {
                ShowTip(ex.Message, 2000);
            	
            }
        }

        /// <summary>
        /// MyCancel's Click runs this handler. Unlike the write, it checks no fields first, so an
        /// empty start address fails at Parse.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {

            try
            {
                MsgBaseSuperRW msg = new MsgBaseSuperRW();
                msg.AntennaEnable = m_iAntennaEnable;
                msg.Start = UInt16.Parse(this.txtStart.Text.Trim());
                byte[] temp = Util.ConvertHexStringToByteArray(this.txtPassword.Text.Trim());
                Array.Reverse(temp);
                msg.Auth = BitConverter.ToUInt16(temp, 0);
                // Both handlers send the same message type; only RwType and the use of WriteData
                // or ReadData differ.
                msg.RwType = 0x00;
                _client.SendSynMsg(msg);
                if (msg.RtCode == 0x00)
                {
                    // ReadData is shown as exactly two bytes of hex. txtData is cleared when the
                    // read fails.
                    byte[] data = Util.ConvertIntToByteArray((UInt32)msg.ReadData, 2);

                    this.txtData.Text = Util.ConvertByteArrayToHexString(data);
                    ShowTip(FrmBaseDialog.OPTION_SUCCESS, 2000);
                }
                else
                {
                    this.txtData.Text = "";
                    ShowTip(msg.RtMsg, 2000);
                }

            }
            catch (Exception ex)
            {
                // Clearing txtData here as well means no earlier value stays on screen after any
                // kind of failed read.
                this.txtData.Text = "";
                ShowTip(ex.Message, 2000);
            	
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, where disposing is true, and
            // not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the Dispose check
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSuperRw));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtStart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.MyOk = new DevComponents.DotNetBar.ButtonX();
            this.MyCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtStart);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtData);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtStart
            // 
            // 
            // 
            // 
            this.txtStart.Border.Class = "TextBoxBorder";
            this.txtStart.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtStart, "txtStart");
            this.txtStart.BackColor = System.Drawing.Color.White;
            this.txtStart.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("txtStart.ButtonCustom.Image")));
            this.txtStart.ButtonCustom.Text = resources.GetString("txtStart.ButtonCustom.Text");
            this.txtStart.ButtonCustom.Tooltip = resources.GetString("txtStart.ButtonCustom.Tooltip");
            this.txtStart.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("txtStart.ButtonCustom2.Image")));
            this.txtStart.ButtonCustom2.Text = resources.GetString("txtStart.ButtonCustom2.Text");
            this.txtStart.ButtonCustom2.Tooltip = resources.GetString("txtStart.ButtonCustom2.Tooltip");
            this.txtStart.ButtonCustom.DisplayPosition = (int)(resources.GetObject("txtStart.ButtonCustom.DisplayPosition"));
            this.txtStart.ButtonCustom2.DisplayPosition = (int)(resources.GetObject("txtStart.ButtonCustom2.DisplayPosition"));
            this.txtStart.Name = "txtStart";
            this.txtStart.PreventEnterBeep = true;
            this.txtStart.DisabledBackColor = System.Drawing.Color.White;
            this.txtStart.ForeColor = System.Drawing.Color.Black;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword.ButtonCustom.Image")));
            this.txtPassword.ButtonCustom.Text = resources.GetString("txtPassword.ButtonCustom.Text");
            this.txtPassword.ButtonCustom.Tooltip = resources.GetString("txtPassword.ButtonCustom.Tooltip");
            this.txtPassword.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword.ButtonCustom2.Image")));
            this.txtPassword.ButtonCustom2.Text = resources.GetString("txtPassword.ButtonCustom2.Text");
            this.txtPassword.ButtonCustom2.Tooltip = resources.GetString("txtPassword.ButtonCustom2.Tooltip");
            this.txtPassword.ButtonCustom.DisplayPosition = (int)(resources.GetObject("txtPassword.ButtonCustom.DisplayPosition"));
            this.txtPassword.ButtonCustom2.DisplayPosition = (int)(resources.GetObject("txtPassword.ButtonCustom2.DisplayPosition"));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PreventEnterBeep = true;
            this.txtPassword.DisabledBackColor = System.Drawing.Color.White;
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            // 
            // txtData
            // 
            // 
            // 
            // 
            this.txtData.Border.Class = "TextBoxBorder";
            this.txtData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtData, "txtData");
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("txtData.ButtonCustom.Image")));
            this.txtData.ButtonCustom.Text = resources.GetString("txtData.ButtonCustom.Text");
            this.txtData.ButtonCustom.Tooltip = resources.GetString("txtData.ButtonCustom.Tooltip");
            this.txtData.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("txtData.ButtonCustom2.Image")));
            this.txtData.ButtonCustom2.Text = resources.GetString("txtData.ButtonCustom2.Text");
            this.txtData.ButtonCustom2.Tooltip = resources.GetString("txtData.ButtonCustom2.Tooltip");
            this.txtData.ButtonCustom.DisplayPosition = (int)(resources.GetObject("txtData.ButtonCustom.DisplayPosition"));
            this.txtData.ButtonCustom2.DisplayPosition = (int)(resources.GetObject("txtData.ButtonCustom2.DisplayPosition"));
            this.txtData.Name = "txtData";
            this.txtData.PreventEnterBeep = true;
            this.txtData.DisabledBackColor = System.Drawing.Color.White;
            this.txtData.ForeColor = System.Drawing.Color.Black;
            // 
            // MyOk
            // 
            resources.ApplyResources(this.MyOk, "MyOk");
            this.MyOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.MyOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.MyOk.Name = "MyOk";
            this.MyOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MyOk.Click += new System.EventHandler(this.btnTagWrite_Click);
            // 
            // MyCancel
            // 
            resources.ApplyResources(this.MyCancel, "MyCancel");
            this.MyCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.MyCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.MyCancel.Name = "MyCancel";
            this.MyCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MyCancel.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // FrmSuperRw
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyOk);
            this.Controls.Add(this.MyCancel);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSuperRw";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX MyOk;
        private DevComponents.DotNetBar.ButtonX MyCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// txtStart is parsed as decimal, while txtPassword and txtData are parsed as hex by both
        /// handlers.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtStart;
        private DevComponents.DotNetBar.Controls.TextBoxX txtData;
        private System.Windows.Forms.Label label1;
        #endregion
    }

}

using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// GJB自定义盘存: edits the MsgBaseInventoryGJb passed in, in place; OK adopts it and keeps a hex
    /// copy in the configuration, which the next opening loads.
    /// </summary>
    public class FrmGJbCustomRead : FrmBaseDialog
    {
        private MsgBaseInventoryGJb m_inventoryGJb;
        private CheckBox chkReadTid;
        private Label lblTid1;
        private ComboBox cmbTidMode;
        private Label lblTid2;
        private TextBox txtTidByteLen;
        private Button btnConfirm;
        private Button btnCancel;

        public FrmGJbCustomRead(MsgBaseInventoryGJb inventoryGJb, DataGridViewRow dgvrSelected)
        {
            InitializeComponent();
            m_inventoryGJb = inventoryGJb;
            try
            {
                string saved = AppConfigControl.Instance.MsgBaseInventoryGJb;
                if (!String.IsNullOrEmpty(saved))
                {
                    inventoryGJb.ReadTid = Helper.SerializeHelper.DeserializeWithBinary<MsgBaseInventoryGJb>(Util.ConvertHexStringToByteArray(saved)).ReadTid;
                }
            }
            catch
            {
            }
            if (inventoryGJb.ReadTid != null)
            {
                chkReadTid.Checked = true;
                cmbTidMode.SelectedIndex = inventoryGJb.ReadTid.Mode;
                txtTidByteLen.Text = inventoryGJb.ReadTid.Len.ToString();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            byte len;
            if (!chkReadTid.Checked)
            {
                m_inventoryGJb.ReadTid = null;
            }
            else if (byte.TryParse(txtTidByteLen.Text.Trim(), out len))
            {
                m_inventoryGJb.ReadTid = new ParamEpcReadTid();
                m_inventoryGJb.ReadTid.Mode = (byte)cmbTidMode.SelectedIndex;
                m_inventoryGJb.ReadTid.Len = len;
            }
            else
            {
                ShowTip(StringTip.AddInvalid, 2000);
                return;
            }
            AppConfigControl.Instance.MsgBaseInventoryGJb = Util.BytesToHexString(Helper.SerializeHelper.SerializeToBinary(m_inventoryGJb));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            chkReadTid = new CheckBox { Text = "读取TID", Location = new Point(20, 15), Size = new Size(200, 23) };
            lblTid1 = new Label { Text = "模式", Location = new Point(20, 49), Size = new Size(90, 23) };
            cmbTidMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 45), Size = new Size(150, 23) };
            cmbTidMode.Items.AddRange(new object[] { "模式0", "模式1" });
            cmbTidMode.SelectedIndex = 0;
            lblTid2 = new Label { Text = "长度", Location = new Point(20, 79), Size = new Size(90, 23) };
            txtTidByteLen = new TextBox { Text = "6", Location = new Point(115, 75), Size = new Size(150, 23) };
            btnConfirm = new Button { Text = "确定", Location = new Point(100, 120), Size = new Size(80, 28) };
            btnCancel = new Button { Text = "取消", Location = new Point(195, 120), Size = new Size(80, 28) };
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { chkReadTid, lblTid1, cmbTidMode, lblTid2, txtTidByteLen, btnConfirm, btnCancel });
            ClientSize = new Size(300, 165);
            StartPosition = FormStartPosition.CenterParent;
            Text = "GJB自定义盘存";
        }
    }
}

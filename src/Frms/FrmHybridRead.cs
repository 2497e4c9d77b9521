/*
 * Lets the user edit the antenna mask and inventory mode of an inventory message owned by the
 * caller. The fields are loaded from the message when the dialog opens and written back only on
 * confirm, so Cancel leaves the message untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 混合盘存: edits the MsgBaseInventoryHybrid passed in, in place; OK adopts it.
    /// </summary>
    public class FrmHybridRead : FrmBaseDialog
    {
        private MsgBaseInventoryHybrid m_inventoryHybrid;
        private Label lblAntenna;
        private TextBox txtAntenna;
        private Label lblMode;
        private ComboBox cmbMode;
        private Button btnConfirm;
        private Button btnCancel;

        public FrmHybridRead(MsgBaseInventoryHybrid inventoryHybrid, DataGridViewRow dgvrSelected)
        {
            InitializeComponent();
            m_inventoryHybrid = inventoryHybrid;
            txtAntenna.Text = inventoryHybrid.AntennaEnable.ToString();
            // A stored mode beyond the two listed items falls back to index 0: mode 1 selects the
            // second item, and mode 5 selects the first.
            cmbMode.SelectedIndex = inventoryHybrid.InventoryMode < cmbMode.Items.Count ? inventoryHybrid.InventoryMode : 0;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            uint antenna;
            // The mask is read as a decimal number after trimming, so " 3 " gives 3; a failed
            // parse shows a tip and leaves both the message and the dialog as they were.
            if (!uint.TryParse(txtAntenna.Text.Trim(), out antenna))
            {
                ShowTip(StringTip.AddInvalid, 2000);
                return;
            }
            m_inventoryHybrid.AntennaEnable = antenna;
            m_inventoryHybrid.InventoryMode = (byte)cmbMode.SelectedIndex;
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
            lblAntenna = new Label { Text = "天线掩码", Location = new Point(20, 19), Size = new Size(90, 23) };
            txtAntenna = new TextBox { Location = new Point(115, 15), Size = new Size(150, 23) };
            lblMode = new Label { Text = "盘存模式", Location = new Point(20, 49), Size = new Size(90, 23) };
            cmbMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 45), Size = new Size(150, 23) };
            cmbMode.Items.AddRange(new object[] { "单次", "连续" });
            btnConfirm = new Button { Text = "确定", Location = new Point(100, 90), Size = new Size(80, 28) };
            btnCancel = new Button { Text = "取消", Location = new Point(195, 90), Size = new Size(80, 28) };
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblAntenna, txtAntenna, lblMode, cmbMode, btnConfirm, btnCancel });
            ClientSize = new Size(300, 135);
            StartPosition = FormStartPosition.CenterParent;
            Text = "混合盘存";
        }
    }
}

/*
 * Dialog that picks the read area of a 6B inventory message and remembers the choice. The
 * constructor copies only Area from the last saved hex blob into the caller's object. OK writes
 * the caller's whole object back to the configuration as hex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 6B自定义盘存: edits the MsgBaseInventory6b passed in, in place; OK adopts it and keeps a hex
    /// copy in the configuration, which the next opening loads.
    /// </summary>
    public class Frm6bCustomRead : FrmBaseDialog
    {
        private MsgBaseInventory6b m_inventory6b;
        private Label lblArea;
        private ComboBox cmbArea;
        private Button btnConfirm;
        private Button btnCancel;

        public Frm6bCustomRead(MsgBaseInventory6b inventory6b)
        {
            InitializeComponent();
            m_inventory6b = inventory6b;
            try
            {
                string saved = AppConfigControl.Instance.MsgBaseInventory6b;
                if (!String.IsNullOrEmpty(saved))
                {
                    // Only Area is taken from the saved copy; a broken or unreadable blob is
                    // ignored and the caller's Area stays as it was.
                    m_inventory6b.Area = Helper.SerializeHelper.DeserializeWithBinary<MsgBaseInventory6b>(Util.ConvertHexStringToByteArray(saved)).Area;
                }
            }
            catch
            {
            }
            // An out-of-range area falls back to the first entry; for example, Area 5 with two
            // items selects index 0.
            cmbArea.SelectedIndex = m_inventory6b.Area < cmbArea.Items.Count ? m_inventory6b.Area : 0;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            m_inventory6b.Area = (byte)cmbArea.SelectedIndex;
            AppConfigControl.Instance.MsgBaseInventory6b = Util.BytesToHexString(Helper.SerializeHelper.SerializeToBinary(m_inventory6b));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves the saved copy unchanged, although the constructor may already have set the
            // caller's Area from it.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblArea = new Label { Text = "读取区域", Location = new Point(20, 24), Size = new Size(90, 23) };
            cmbArea = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 20), Size = new Size(170, 23) };
            cmbArea.Items.AddRange(new object[] { "TID", "TID + User" });
            btnConfirm = new Button { Text = "确定", Location = new Point(110, 70), Size = new Size(80, 28) };
            btnCancel = new Button { Text = "取消", Location = new Point(205, 70), Size = new Size(80, 28) };
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblArea, cmbArea, btnConfirm, btnCancel });
            ClientSize = new Size(310, 115);
            StartPosition = FormStartPosition.CenterParent;
            Text = "6B自定义盘存";
        }
    }
}

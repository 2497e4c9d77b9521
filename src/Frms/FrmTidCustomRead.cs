/*
 * Edits the TID-read setting of an inventory message of type T, reaching it only through the
 * getter and setter delegates passed in. On construction it loads a saved hex string, deserializes
 * it to a T and copies that T's TID setting onto the given message, then shows the message's
 * setting in the controls. Confirm writes the controls back onto the message, serializes the whole
 * message to hex and passes it to the save delegate; cancel only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Shared body of the GB and GJB custom read dialogs: edits the TID read of the inventory message
    /// passed in, in place; OK adopts it and keeps a hex copy in the configuration, which the next
    /// opening loads.
    /// </summary>
    public class FrmTidCustomRead<T> : FrmBaseDialog
    {
        private readonly T m_inventory;
        private readonly Func<T, ParamEpcReadTid> readTid;
        private readonly Action<T, ParamEpcReadTid> setReadTid;
        private readonly Action<string> save;
        private CheckBox chkReadTid;
        private Label lblTid1;
        private ComboBox cmbTidMode;
        private Label lblTid2;
        private TextBox txtTidByteLen;
        private Button btnConfirm;
        private Button btnCancel;

        /// <summary>
        /// Protected, so only derived dialogs can create it.
        /// </summary>
        protected FrmTidCustomRead(string title, T inventory, Func<T, ParamEpcReadTid> readTid, Action<T, ParamEpcReadTid> setReadTid, Func<string> load, Action<string> save)
        {
            InitializeComponent();
            Text = title;
            m_inventory = inventory;
            this.readTid = readTid;
            this.setReadTid = setReadTid;
            this.save = save;
            // A failure while loading, converting the hex or deserializing is caught, and the
            // message keeps its own TID setting.
            try
            {
                string saved = load();
                if (!String.IsNullOrEmpty(saved))
                {
                    // Only the TID setting of the saved message is taken; its other fields do not
                    // reach the inventory.
                    setReadTid(inventory, readTid(Helper.SerializeHelper.DeserializeWithBinary<T>(Util.ConvertHexStringToByteArray(saved))));
                }
            }
            catch
            {
            }
            // Null means no TID read: the box stays unchecked and the controls keep their
            // defaults, mode index 0 and length 6.
            ParamEpcReadTid tid = readTid(inventory);
            if (tid != null)
            {
                chkReadTid.Checked = true;
                // Mode is used directly as the combo index; the combo holds two entries, for modes
                // 0 and 1.
                cmbTidMode.SelectedIndex = tid.Mode;
                txtTidByteLen.Text = tid.Len.ToString();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            byte len;
            if (!chkReadTid.Checked)
            {
                setReadTid(m_inventory, null);
            }
            else if (byte.TryParse(txtTidByteLen.Text.Trim(), out len))
            {
                // byte.TryParse accepts 0 to 255; for example "300" or "-1" fails and shows the
                // tip without saving or closing.
                setReadTid(m_inventory, new ParamEpcReadTid { Mode = (byte)cmbTidMode.SelectedIndex, Len = len });
            }
            else
            {
                ShowTip(StringTip.AddInvalid, 2000);
                return;
            }
            // The whole message is serialized, so the next opening restores its TID setting from
            // this string.
            save(Util.BytesToHexString(Helper.SerializeHelper.SerializeToBinary(m_inventory)));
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
        }
    }
}

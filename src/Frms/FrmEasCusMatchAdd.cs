/*
 * Edits one EAS custom match rule in place. The constructor copies the rule's Or/And choice, area,
 * start, length and hex data into the controls. OK parses the values back into the same object and
 * closes with DialogResult.OK. Start, length and data are all parsed before any field is assigned,
 * so an entry that fails to parse leaves the rule unchanged and only shows a tip.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;

namespace DrataVel.Reader.Demo.Frms.Custom
{
    /// <summary>
    /// Adds or edits one EAS custom match rule; the rule handed in is changed in place.
    /// </summary>
    public class FrmEasCusMatchAdd : FrmBaseDialog
    {
        private ParamEasCusMatch match;
        private ComboBoxEx cbOrAnd;
        private ComboBoxEx cbArea;
        private TextBoxX tbStart;
        private TextBoxX tbLen;
        private TextBoxX tbData;

        public FrmEasCusMatchAdd(ParamEasCusMatch match, bool isAdd)
        {
            InitializeComponent();
            this.match = match;
            this.Text = isAdd ? "添加匹配" : "编辑匹配";
            if (match != null)
            {
                // The combo index is stored directly as the byte: OrAnd 0 is Or and 1 is And; Area
                // runs 0 to 3 in the order of cbArea's items.
                cbOrAnd.SelectedIndex = match.OrAnd;
                cbArea.SelectedIndex = match.Area;
                tbStart.Text = match.MatchStart.ToString();
                tbLen.Text = match.MatchLen.ToString();
                tbData.Text = match.SMatchData;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // ushort and byte parsing reject negatives and values above 65535 or 255, so the
                // code jumps to the catch with the rule still unchanged.
                ushort start = ushort.Parse(tbStart.Text.Trim());
                byte len = byte.Parse(tbLen.Text.Trim());
                byte[] data = Util.ConvertHexStringToByteArray(tbData.Text.Trim());
                match.OrAnd = (byte)cbOrAnd.SelectedIndex;
                match.Area = (byte)cbArea.SelectedIndex;
                match.MatchStart = start;
                match.MatchLen = len;
                // The rule keeps both the trimmed hex text and its parsed bytes, so an edit later
                // reloads the text into tbData.
                match.SMatchData = tbData.Text.Trim();
                match.BMatchData = data;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                ShowTip("参数错误", 2000);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] names = { "与或", "区域", "起始位置", "匹配长度", "匹配数据" };
            for (int i = 0; i < names.Length; i++)
            {
                Label l = new Label();
                l.SetBounds(12, 15 + i * 32, 80, 18);
                l.Text = names[i];
                this.Controls.Add(l);
            }
            this.cbOrAnd = new ComboBoxEx();
            this.cbOrAnd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrAnd.Items.AddRange(new object[] { "Or", "And" });
            this.cbOrAnd.SetBounds(100, 12, 200, 22);
            this.cbArea = new ComboBoxEx();
            this.cbArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbArea.Items.AddRange(new object[] { "保留区", "EPC", "TID", "用户区" });
            this.cbArea.SetBounds(100, 44, 200, 22);
            this.tbStart = new TextBoxX();
            this.tbStart.SetBounds(100, 76, 200, 22);
            this.tbStart.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.tbLen = new TextBoxX();
            this.tbLen.SetBounds(100, 108, 200, 22);
            this.tbLen.KeyPress += new KeyPressEventHandler(this.Only_Number_KeyPress);
            this.tbData = new TextBoxX();
            this.tbData.SetBounds(100, 140, 200, 22);
            this.tbData.KeyPress += new KeyPressEventHandler(this.Only_Hex_KeyPress);
            ButtonX btnOk = new ButtonX();
            btnOk.SetBounds(120, 180, 80, 28);
            btnOk.Text = "确定";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            ButtonX btnCancel = new ButtonX();
            btnCancel.SetBounds(220, 180, 80, 28);
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { this.cbOrAnd, this.cbArea, this.tbStart, this.tbLen, this.tbData, btnOk, btnCancel });
            this.ClientSize = new System.Drawing.Size(320, 222);
            this.Name = "FrmEasCusMatchAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

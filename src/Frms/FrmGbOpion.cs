/*
 * Runs four GB operations on one tag picked by an EPC filter: write words to an area, erase words,
 * lock a password or area, and kill. Each button gets a fresh message from a virtual factory
 * method, so subclasses such as FrmGJbOpion swap message types and keep these handlers. Erase,
 * lock and kill set antenna, filter and password, pass them to CheckInput, and only then fill
 * their remaining fields and send. Write hands the area index and texts to WriteWords.
 */
using System;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// GB tag access on the selected tag (the row may be null: then no filter): write an area,
    /// erase words, lock a password or area, kill. Areas and lock mode are the combo indexes.
    /// </summary>
    public class FrmGbOpion : FrmReaderDialog
    {
        private TextBox txtEpc;
        private TextBox txtPwd;
        private ComboBox cboArea;
        private TextBox txtStart;
        private TextBox txtData;
        private TextBox txtLen;
        private ComboBox cboLockArea;
        private ComboBox cboMode;
        private TextBox txtKillPwd;

        public FrmGbOpion(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "GB标签操作";
            txtEpc = AddBox("过滤EPC", Cell(GlobalParam.PC));
            txtPwd = AddBox("访问密码", "00000000");
            cboArea = AddCombo("区域", "安全区", "编码区", "标签信息区", "用户区");
            // Index 3 is 用户区, so the user area is the default target. The index itself becomes the
            // message's Area byte, so it follows the item order: 0 security, 1 code, 2 tag info, 3
            // user.
            cboArea.SelectedIndex = 3;
            txtStart = AddBox("起始地址(字)", "0");
            txtData = AddBox("数据(HEX)", "");
            AddButton("写入", btnWrite_Click);
            txtLen = AddBox("擦除长度(字)", "1");
            AddButton("擦除", btnErase_Click);
            // Lock areas use their own order, 0 kill password through 4 user area. This is not
            // cboArea's order, so the two indexes cannot be swapped.
            cboLockArea = AddCombo("锁定区域", "灭活密码", "访问密码", "编码区", "标签信息区", "用户区");
            // The Mode byte is this index: 0 unlock, 1 lock, 2 permanent unlock, 3 permanent lock.
            cboMode = AddCombo("锁定方式", "解锁", "锁定", "永久解锁", "永久锁定");
            AddButton("锁定", btnLock_Click);
            txtKillPwd = AddBox("灭活密码", "00000000");
            AddButton("灭活", btnKill_Click);
        }

        protected virtual MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGb();
        }

        protected virtual MsgBaseEraseGb NewErase()
        {
            return new MsgBaseEraseGb();
        }

        protected virtual MsgBaseLockGb NewLock()
        {
            return new MsgBaseLockGb();
        }

        protected virtual MsgBaseDestoryGb NewKill()
        {
            return new MsgBaseDestoryGb();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteWords(NewWrite(), txtEpc.Text, txtPwd.Text, (byte)cboArea.SelectedIndex, txtStart.Text, txtData.Text, false);
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                MsgBaseEraseGb msg = NewErase();
                msg.AntennaEnable = antenna;
                // Erase, lock and kill pass identical filter arguments, so all three target the
                // tag whose EPC is in the filter box.
                msg.Filter = Filter(1, 32, txtEpc.Text.Trim());
                msg.HexPassword = txtPwd.Text.Trim();
                // Area, start and length are parsed only after CheckInput succeeds; a non-numeric
                // value or one above 65535 throws inside Try before Send.
                if (CheckInput(msg.HexPassword, msg.HexPassword, msg.Filter))
                {
                    // Erase reuses the write section's area and start boxes, so whatever is set
                    // there for a write also decides where erasing begins.
                    msg.Area = (byte)cboArea.SelectedIndex;
                    msg.Start = ushort.Parse(txtStart.Text.Trim());
                    msg.Len = ushort.Parse(txtLen.Text.Trim());
                    Send(msg);
                }
            });
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                MsgBaseLockGb msg = NewLock();
                msg.AntennaEnable = antenna;
                msg.Filter = Filter(1, 32, txtEpc.Text.Trim());
                msg.HexPassword = txtPwd.Text.Trim();
                if (CheckInput(msg.HexPassword, msg.HexPassword, msg.Filter))
                {
                    // Lock reads cboLockArea, not cboArea, since the two lists number their areas
                    // differently.
                    msg.Area = (byte)cboLockArea.SelectedIndex;
                    msg.Mode = (byte)cboMode.SelectedIndex;
                    Send(msg);
                }
            });
        }

        private void btnKill_Click(object sender, EventArgs e)
        {
            Try(() =>
            {
                MsgBaseDestoryGb msg = NewKill();
                msg.AntennaEnable = antenna;
                msg.Filter = Filter(1, 32, txtEpc.Text.Trim());
                // Kill authenticates with the separate kill-password box rather than the access
                // password used by the other operations.
                msg.HexPassword = txtKillPwd.Text.Trim();
                if (CheckInput(msg.HexPassword, msg.HexPassword, msg.Filter))
                {
                    Send(msg);
                }
            });
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmPerformanceGJbRw
    {
        private TextBox txtEpc;
        private TextBox txtInvRounds, txtInvWait, txtInvIdle, txtInvTarget, txtInvPause, txtInvLog;
        private TextBox txtRwCount, txtRwStart, txtRwLen, txtRwRetry, txtRwLog;
        private TextBox txtToCount, txtToTimeout, txtToMargin, txtToPause, txtToLog;
        private CheckBoxX chkInvCountTarget, chkInvMissed, chkInvTags, chkRwWrite, chkRwRead;
        private ComboBoxEx cmbRwArea;
        private Button btnInvStart, btnRwStart, btnToStart;
        private Label lblInvState, lblRwState, lblToState;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(780, 560);
            this.Name = "FrmPerformanceGJbRw";
            this.StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "标签EPC", Location = new Point(12, 15), Width = 60 });
            txtEpc = Put(this, new TextBox { ReadOnly = true }, null, 75, 12, 400);
            TabControl tabs = Put(this, new TabControl { Height = 510 }, null, 10, 42, 760);
            TabPage inv = new TabPage("盘存测试"), rw = new TabPage("读写测试"), to = new TabPage("超时测试");
            tabs.TabPages.AddRange(new[] { inv, rw, to });

            txtInvRounds = Box(inv, "轮数", "100", 10, 10);
            txtInvWait = Box(inv, "固定等待(ms)", "1000", 190, 10);
            txtInvIdle = Box(inv, "空闲间隔(ms)", "0", 370, 10);
            txtInvTarget = Box(inv, "目标标签数", "0", 10, 40);
            txtInvPause = Box(inv, "轮间隔(ms)", "100", 190, 40);
            chkInvCountTarget = Put(inv, new CheckBoxX(), "统计达标轮数", 10, 70, 120);
            chkInvMissed = Put(inv, new CheckBoxX(), "记录漏读标签", 140, 70, 120);
            chkInvTags = Put(inv, new CheckBoxX(), "显示每轮标签", 270, 70, 120);
            btnInvStart = Buttons(inv, out lblInvState, out txtInvLog);
            btnInvStart.Click += btnInvStart_Click;

            txtRwCount = Box(rw, "次数", "100", 10, 10);
            rw.Controls.Add(new Label { Text = "区域", Location = new Point(190, 13), Width = 85 });
            cmbRwArea = Put(rw, new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, null, 280, 10, 70);
            cmbRwArea.Items.AddRange(new object[] { "EPC区", "用户区" });
            cmbRwArea.SelectedIndex = 0;
            txtRwStart = Box(rw, "起始地址(字)", "0", 370, 10);
            txtRwLen = Box(rw, "长度(字)", "2", 10, 40);
            txtRwRetry = Box(rw, "重试次数", "0", 190, 40);
            chkRwWrite = Put(rw, new CheckBoxX { Checked = true }, "写", 10, 70, 60);
            chkRwRead = Put(rw, new CheckBoxX { Checked = true }, "读", 80, 70, 60);
            btnRwStart = Buttons(rw, out lblRwState, out txtRwLog);
            btnRwStart.Click += btnRwStart_Click;

            txtToCount = Box(to, "次数", "20", 10, 10);
            txtToTimeout = Box(to, "超时(ms)", "1000", 190, 10);
            txtToMargin = Box(to, "余量(ms)", "500", 370, 10);
            txtToPause = Box(to, "间隔(ms)", "100", 10, 40);
            btnToStart = Buttons(to, out lblToState, out txtToLog);
            btnToStart.Click += btnToStart_Click;
            this.FormClosing += FrmPerformanceGJbRw_FormClosing;
            this.ResumeLayout(false);
        }

        private TextBox Box(Control page, string caption, string text, int x, int y)
        {
            page.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Width = 85 });
            return Put(page, new TextBox(), text, x + 90, y, 70);
        }

        /// <summary>A page's start and stop buttons, state line and log.</summary>
        private Button Buttons(Control page, out Label state, out TextBox log)
        {
            Button start = Put(page, new Button(), "开始", 10, 100, 80);
            Put(page, new Button(), "停止", 100, 100, 80).Click += btnStop_Click;
            state = Put(page, new Label(), "", 190, 105, 550);
            log = Put(page, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 340 }, null, 10, 135, 730);
            return start;
        }
    }
}

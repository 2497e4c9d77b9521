using System.Drawing;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmPerformance
    {
        private Button btnConnect;
        private Label lblLink;
        private ComboBox cmbTagType;
        private TextBox txtHeight;
        private TextBox txtDistance;
        private ComboBox cmbAntenna;
        private ComboBox cmbRssiAntenna;
        private Button btnTag;
        private Button btnAnt;
        private Button btnRssi;
        private Button btnStop;
        private ProgressBar progressBar;
        private DataGridView resultGrid;
        private ListBox logList;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(900, 640);
            this.Name = "FrmPerformance";
            this.Text = "性能测试";
            this.StartPosition = FormStartPosition.CenterScreen;
            btnConnect = Put(this, new Button(), "连接", 10, 10, 80);
            btnConnect.Click += btnConnect_Click;
            lblLink = Put(this, new Label(), "未连接", 100, 14, 400);
            Put(this, new Label(), "标签类型", 10, 50, 60);
            cmbTagType = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, null, 75, 46, 70);
            cmbTagType.Items.AddRange(new object[] { "EPC", "6B", "GB" });
            cmbTagType.SelectedIndex = 0;
            Put(this, new Label(), "标签高度(m)", 160, 50, 80);
            txtHeight = Put(this, new TextBox(), "0", 245, 46, 50);
            Put(this, new Label(), "距离(m)", 310, 50, 55);
            txtDistance = Put(this, new TextBox(), "1", 370, 46, 50);
            Put(this, new Label(), "发射天线", 435, 50, 60);
            cmbAntenna = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, null, 500, 46, 50);
            Put(this, new Label(), "RSSI天线", 565, 50, 65);
            cmbRssiAntenna = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, null, 635, 46, 50);
            btnTag = Put(this, new Button(), "标签性能测试", 10, 80, 110);
            btnTag.Click += btnTag_Click;
            btnAnt = Put(this, new Button(), "天线性能测试", 130, 80, 110);
            btnAnt.Click += btnAnt_Click;
            btnRssi = Put(this, new Button(), "RSSI性能测试", 250, 80, 110);
            btnRssi.Click += btnRssi_Click;
            btnStop = Put(this, new Button(), "停止", 370, 80, 80);
            btnStop.Click += btnStop_Click;
            progressBar = Put(this, new ProgressBar(), null, 460, 82, 430);
            resultGrid = Put(this, new DataGridView { AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, Height = 380 }, null, 10, 115, 880);
            resultGrid.Columns.Add("Frequency", "频率(MHz)");
            resultGrid.Columns.Add("TagPerformancePointMinPower", "标签灵敏度");
            resultGrid.Columns.Add("TagPerformancePointRSSI", "标签RSSI");
            resultGrid.Columns.Add("AntPerformancePerfPoint", "前向功率");
            resultGrid.Columns.Add("AntPerformanceSuffPoint", "反射功率");
            resultGrid.Columns.Add("AntPerformanceStandingWare", "功率差");
            resultGrid.Columns.Add("RssiPerformancePoint", "RSSI检测");
            logList = Put(this, new ListBox { Height = 130 }, null, 10, 500, 880);
            this.FormClosed += FrmPerformance_FormClosed;
            this.ResumeLayout(false);
        }
    }
}

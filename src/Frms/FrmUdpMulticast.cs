/*
 * Searches for readers over UDP multicast and shows each answer as a row of a grid. The multicast
 * object is created when the form is first shown, and one search is sent right away. Replies
 * arrive through OnGMulticast, which builds a row and passes it to AddSingleDevice; that method
 * moves to the UI thread, where an existing row with the same IP and port is replaced. On close
 * the handler is removed and the multicast object is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Entity;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// UDP组播搜索: sends a search to the readers' multicast group and lists each reader that
    /// answers, once per address and port.
    /// </summary>
    public class FrmUdpMulticast : FrmBaseDialog
    {
        private GUdpMulticast udpMulticast;
        private Button btnSearch;
        private Button btnClear;
        private Label lblCount;
        private DataGridView dgvDevice;

        public FrmUdpMulticast()
        {
            InitializeComponent();
        }

        private void FrmUdpMulticast_Shown(object sender, EventArgs e)
        {
            // If creation fails, udpMulticast stays null; the search that follows then throws
            // inside its own try and shows the send-failure tip.
            try
            {
                udpMulticast = new GUdpMulticast();
                udpMulticast.OnGMulticast += OnGMulticast;
            }
            catch
            {
            }
            btnSearch_Click(null, null);
        }

        private void OnGMulticast(GMulticast model)
        {
            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.CreateCells(dgvDevice, model.Name, model.Ip, model.Port, model.Mac);
            // The row's Tag holds the model, so AddSingleDevice can compare IP and port against
            // existing rows.
            dgvr.Tag = model;
            AddSingleDevice(model, dgvr);
        }

        public void AddSingleDevice(GMulticast model, DataGridViewRow dgvr)
        {
            // Called from another thread, it posts itself again through BeginInvoke with the same
            // arguments and returns, so the grid is changed only on the UI thread.
            if (dgvDevice.InvokeRequired)
            {
                dgvDevice.BeginInvoke(new AddDevice(AddSingleDevice), model, dgvr);
                return;
            }
            // Removes at most one earlier row with the same IP and port; the break stops
            // enumerating a collection that was just changed. The new row is then added at the
            // end.
            foreach (DataGridViewRow row in dgvDevice.Rows)
            {
                GMulticast m = (GMulticast)row.Tag;
                if (m.Ip == model.Ip && m.Port == model.Port)
                {
                    dgvDevice.Rows.Remove(row);
                    break;
                }
            }
            dgvDevice.Rows.Add(dgvr);
            UpdateDeviceCount();
        }

        public void UpdateDeviceCount()
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke(new DeviceUpCount(UpdateDeviceCount));
                return;
            }
            // AllowUserToAddRows is false, so Rows.Count counts devices only, with no blank entry
            // row.
            lblCount.Text = "设备数: " + dgvDevice.Rows.Count;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                udpMulticast.Send("Search");
            }
            catch
            {
                ShowTip("组播发送失败", 2000);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvDevice.Rows.Clear();
            UpdateDeviceCount();
        }

        private void FrmUdpMulticast_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Null when creation in the Shown handler failed.
            if (udpMulticast != null)
            {
                udpMulticast.OnGMulticast -= OnGMulticast;
                udpMulticast.Close();
            }
        }

        private void InitializeComponent()
        {
            btnSearch = new Button { Text = "搜索", Location = new Point(12, 10), Size = new Size(80, 28) };
            btnClear = new Button { Text = "清空", Location = new Point(100, 10), Size = new Size(80, 28) };
            lblCount = new Label { Text = "设备数: 0", Location = new Point(200, 16), Size = new Size(150, 23) };
            dgvDevice = new DataGridView { Location = new Point(12, 48), Size = new Size(560, 300), AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dgvDevice.Columns.Add("Name", "名称");
            dgvDevice.Columns.Add("Ip", "IP");
            dgvDevice.Columns.Add("Port", "端口");
            dgvDevice.Columns.Add("Mac", "MAC");
            dgvDevice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnClear.Click += new EventHandler(btnClear_Click);
            Shown += new EventHandler(FrmUdpMulticast_Shown);
            FormClosed += new FormClosedEventHandler(FrmUdpMulticast_FormClosed);
            Controls.AddRange(new Control[] { btnSearch, btnClear, lblCount, dgvDevice });
            ClientSize = new Size(585, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = "UDP组播搜索";
        }
    }
}

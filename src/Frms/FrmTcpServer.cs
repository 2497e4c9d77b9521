/*
 * Starts and stops a TCP listener on a port the user types in, and lists here each reader that
 * connects while this dialog is open. The port is kept in a static field, so a reopened dialog
 * shows the running port and the matching button state through ShowState. The connect handler is
 * subscribed in the constructor and removed on close, so a closed form gets no more callbacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// TCP服务器模式: listens for readers that dial in. Each reader that connects is handed to
    /// the server's OnGClientConnected handlers (the main window adopts it) and is listed here.
    /// The server keeps listening after the dialog closes.
    /// </summary>
    public class FrmTcpServer : FrmBaseDialog
    {
        /// <summary>
        /// Port being listened on, 0 when stopped; kept across openings like the server itself.
        /// </summary>
        private static int listenPort;
        private GServer server;
        private Label lblPort;
        private TextBox txtPort;
        private Button btnStart;
        private ListBox lstReaders;

        public FrmTcpServer(GServer server)
        {
            InitializeComponent();
            this.server = server;
            // A nonzero static port means an earlier dialog opened the server, so that port
            // replaces the default 8161 in the box.
            if (listenPort != 0)
            {
                txtPort.Text = listenPort.ToString();
            }
            ShowState();
            server.OnGClientConnected += OnClientConnected;
        }

        private void OnClientConnected(GClient client)
        {
            // BeginInvoke queues the add onto the form's UI thread, so the ListBox is never
            // touched from the caller's thread; each entry is the local time as HH:mm:ss, two
            // spaces, then the client's name.
            BeginInvoke(new Action(() => lstReaders.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + client.Name)));
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The one button toggles: a nonzero port means listening, so this click stops the
            // server.
            if (listenPort != 0)
            {
                server.Close();
                listenPort = 0;
            }
            else
            {
                int port;
                // Only 1 to 65535 passes; for example "0", "70000" or "abc" show the invalid-input
                // tip and leave the state as it was.
                if (!int.TryParse(txtPort.Text.Trim(), out port) || port <= 0 || port > 65535)
                {
                    ShowTip(StringTip.AddInvalid, 2000);
                    return;
                }
                if (!server.Open(port))
                {
                    ShowTip("服务开启失败", 2000);
                    return;
                }
                // Set only after Open succeeds, so a failed open keeps the stopped state.
                listenPort = port;
            }
            ShowState();
        }

        private void ShowState()
        {
            btnStart.Text = listenPort != 0 ? "停止监听" : "开始监听";
            btnStart.ForeColor = listenPort != 0 ? Color.Red : Color.Green;
            // The port box is locked while listening.
            txtPort.Enabled = listenPort == 0;
        }

        private void FrmTcpServer_FormClosed(object sender, FormClosedEventArgs e)
        {
            server.OnGClientConnected -= OnClientConnected;
        }

        private void InitializeComponent()
        {
            lblPort = new Label { Text = "监听端口", Location = new Point(15, 19), Size = new Size(80, 23) };
            txtPort = new TextBox { Text = "8161", Location = new Point(100, 15), Size = new Size(100, 23) };
            btnStart = new Button { Location = new Point(215, 13), Size = new Size(100, 28) };
            lstReaders = new ListBox { Location = new Point(15, 55), Size = new Size(300, 160) };
            btnStart.Click += new EventHandler(btnStart_Click);
            FormClosed += new FormClosedEventHandler(FrmTcpServer_FormClosed);
            Controls.AddRange(new Control[] { lblPort, txtPort, btnStart, lstReaders });
            ClientSize = new Size(330, 230);
            StartPosition = FormStartPosition.CenterParent;
            Text = "TCP服务器模式";
        }
    }
}

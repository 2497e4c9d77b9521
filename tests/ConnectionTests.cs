/*
 * Drives MainFormV4's ways of reaching a reader: typed TCP address, bridged serial port, USB, TCP
 * server mode and UDP multicast search. The reader is the one ReaderSimFixture serves, or a second
 * simulator process that dials in. Each modal dialog the main window opens is answered by an
 * Ui.OnModal callback registered around the call that shows it. Tests that change
 * AppConfigControl.Instance save its value first and put it back in finally, so later tests see
 * the value they started with.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Frms;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class ConnectionTests : IClassFixture<ReaderSimFixture>
    {
        /// <summary>
        /// The class-wide fixture, whose Port and Bridge the tests use.
        /// </summary>
        private readonly ReaderSimFixture sim;

        public ConnectionTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        // Opens the connect dialog through the main window; ok: the dialog's own OK button is clicked.
        private static void Connect(MainFormV4 form, string param, bool ok)
        {
            // The connect dialog fills its address box from this setting, as the first test
            // checks, so the setting is written before the dialog opens.
            AppConfigControl.Instance.TcpClientParam = param;
            // The callback only applies inside the using block, which wraps the GetClient call
            // that shows the dialog modally.
            using (Ui.OnModal<FrmCreateClient>(f => Ui.Click(f, ok ? "btnOk_Click" : "btnCancel_Click")))
            {
                form.GetClient(eConnectType.TcpClient);
            }
        }

        [Fact]
        public void ConnectDialogOpensTheSavedAddressAndTheWindowShowsTheReader()
        {
            // Saved so that the finally block can restore it.
            string saved = AppConfigControl.Instance.TcpClientParam;
            try
            {
                using (MainFormV4 form = Ui.NewMain())
                {
                    Connect(form, "127.0.0.1:" + sim.Port, true);
                    Assert.NotNull(form.clientConn);
                    // The status bar shows the address that was opened.
                    Assert.Equal("127.0.0.1:" + sim.Port, Ui.Field<ToolStripItem>(form, "statusLabelThree").Text);
                    // The tip for message 168 must have appeared.
                    Assert.True(Ui.Tip(form, Ui.Msg(168)));
                    // Capabilities: four antennas, so the fifth box is off.
                    Assert.False(Ui.Antenna(form, 5).Enabled);
                    Assert.True(Ui.Antenna(form, 4).Enabled);
                    // Opening the link writes the address back to the setting, and a newly built
                    // connect dialog shows it.
                    Assert.Equal("127.0.0.1:" + sim.Port, AppConfigControl.Instance.TcpClientParam);
                    Assert.Equal("127.0.0.1:" + sim.Port, Ui.Field<Control>(new FrmCreateClient(form, eConnectType.TcpClient), "txtParam").Text);
                    form.CloseConn();
                }
            }
            finally
            {
                AppConfigControl.Instance.TcpClientParam = saved;
            }
        }

        [Fact]
        public void EmptyAddressClosedPortCancelNoUsbAndRefusedVersionLeaveNoLink()
        {
            string saved = AppConfigControl.Instance.TcpClientParam;
            // Port 0 lets the OS choose a free port. This listener accepts connections but never
            // answers, and the port after it serves as one with no listener.
            TcpListener mute = new TcpListener(IPAddress.Loopback, 0);
            mute.Start();
            try
            {
                using (MainFormV4 form = Ui.NewMain())
                {
                    int closed = ((IPEndPoint)mute.LocalEndpoint).Port + 1;
                    // The three cases are an empty address, a closed port, and the reader's own
                    // address answered with Cancel. Each must leave clientConn null and show tip
                    // 212.
                    foreach (string param in new[] { "", "127.0.0.1:" + closed, "127.0.0.1:" + sim.Port })
                    {
                        // The tips are cleared before each attempt so the check sees only that
                        // attempt's message.
                        Ui.ClearTips(form);
                        Connect(form, param, param != "127.0.0.1:" + sim.Port);
                        Assert.Null(form.clientConn);
                        Assert.True(Ui.Tip(form, Ui.Msg(212)));
                    }
                    // No USB HID reader here: the list is empty and OK opens nothing.
                    Ui.ClearTips(form);
                    // With no USB reader present, OK on the dialog still opens nothing.
                    using (Ui.OnModal<FrmCreateClient>(f => Ui.Click(f, "btnOk_Click")))
                    {
                        form.GetClient(eConnectType.Usb);
                    }
                    Assert.Null(form.clientConn);
                    Assert.True(Ui.Tip(form, Ui.Msg(212)));
                    // A reader that never answers the version query: the question is answered Cancel.
                    using (Ui.OnModal<Form>(f => f.DialogResult = DialogResult.Cancel, f => !(f is FrmCreateClient)))
                    {
                        // Two callbacks are active here. Connect's own callback clicks OK on
                        // FrmCreateClient, and the outer one answers any other modal form, the
                        // version question, with Cancel.
                        Connect(form, "127.0.0.1:" + ((IPEndPoint)mute.LocalEndpoint).Port, true);
                    }
                    Assert.Null(form.clientConn);
                }
            }
            finally
            {
                mute.Stop();
                AppConfigControl.Instance.TcpClientParam = saved;
            }
        }

        [Fact]
        public void PortSearchFindsTheBridgeAgainAfterItsLinkIsClosed()
        {
            using (MainFormV4 form = Ui.NewMain())
            {
                // The fixture's reader is reachable at /dev/ttyS8 until this using ends.
                using (sim.Bridge("/dev/ttyS8"))
                {
                    // Connect, 断开, then search twice: a closed link reads nothing more, so the next link gets the reader's answer.
                    foreach (string way in new[] { "ok", "two", "two" })
                    {
                        // The "ok" round clicks OK, and the two "two" rounds click the dialog's
                        // markup link named two. Any round that leaves the dialog without OK sets
                        // Cancel so that the modal call returns.
                        using (Ui.OnModal<FrmCreateClient>(d =>
                        {
                            Ui.Field<ComboBox>(d, "cbbCOMPORT").SelectedItem = "/dev/ttyS8";
                            if (way == "ok")
                            {
                                Ui.Click(d, "btnOk_Click");
                            }
                            else
                            {
                                Ui.Call(d, "tooltipSend1_MarkupLinkClick", null, new DevComponents.DotNetBar.MarkupLinkClickEventArgs(way));
                            }
                            if (d.DialogResult != DialogResult.OK)
                            {
                                d.DialogResult = DialogResult.Cancel;
                            }
                        }))
                        {
                            form.GetClient(eConnectType.Serial);
                        }
                        // Every round must end linked to /dev/ttyS8. The null-conditional turns a
                        // missing link into a failed equality instead of an exception.
                        Assert.Equal("/dev/ttyS8", form.clientConn?.Name);
                        // Invoking OnFormClosed drops the link, so each round starts unconnected.
                        Ui.Click(form, "OnFormClosed");
                    }
                }
            }
        }

        [Fact]
        public void SerialPortListAutomaticBaudAndPortSearchAndTheSavedPortReachTheBridgedReader()
        {
            // Saved so that the finally block can restore it.
            string saved = AppConfigControl.Instance.Rs232Param;
            try
            {
                using (MainFormV4 form = Ui.NewMain())
                {
                    // Each way in gets a bridge of its own.
                    foreach (string link in new[] { "three", "two", "ok" })
                    {
                        // The bridge exists only for this round.
                        using (sim.Bridge("/dev/ttyS8"))
                        {
                            Assert.Contains("/dev/ttyS8", FrmCreateClient.GetSerialPortNames());
                            FrmCreateClient dialog = new FrmCreateClient(form, eConnectType.Serial);
                            ComboBox ports = Ui.Field<ComboBox>(dialog, "cbbCOMPORT");
                            // The port combo must list exactly what GetSerialPortNames returns, in
                            // the same order.
                            Assert.Equal(FrmCreateClient.GetSerialPortNames(), ports.Items.Cast<object>().Select(i => i.ToString()));
                            ports.SelectedItem = "/dev/ttyS8";
                            if (link == "ok")
                            {
                                // Baud index 1 is the one the final assertions expect to see saved
                                // as 19200.
                                Ui.Field<ComboBox>(dialog, "cbbBaudrate").SelectedIndex = 1;
                                Ui.Click(dialog, "btnOk_Click");
                            }
                            else
                            {
                                Ui.Call(dialog, "tooltipSend1_MarkupLinkClick", null, new DevComponents.DotNetBar.MarkupLinkClickEventArgs(link));
                            }
                            Assert.Equal(DialogResult.OK, dialog.DialogResult);
                            // The "two" link only has to land on some /dev/tty port. The other two
                            // ways must open /dev/ttyS8 itself.
                            Assert.StartsWith(link == "two" ? "/dev/tty" : "/dev/ttyS8", form.clientConn.Name);
                            // Each round closes its link before its bridge is disposed.
                            form.clientConn.Close();
                        }
                    }
                    // The port and baud that were opened come back with the next dialog.
                    Assert.Equal("/dev/ttyS8,19200", AppConfigControl.Instance.Rs232Param);
                    // "ok" is the last round, so its port and baud are the ones saved and shown
                    // again.
                    Assert.Equal("19200", Ui.Field<ComboBox>(new FrmCreateClient(form, eConnectType.Serial), "cbbBaudrate").Text);
                }
            }
            finally
            {
                AppConfigControl.Instance.Rs232Param = saved;
            }
        }

        [Fact]
        public void ServerModeAdoptsTheReaderThatDialsIn()
        {
            // Reserves a free port for the server dialog to listen on.
            int port = Ui.FreePort();
            Process reader = null;
            using (MainFormV4 form = Ui.NewMain())
            {
                // Inside the server dialog, the test sets the port and starts listening. It then
                // launches a simulator process that dials in, waits up to 10 s for it to be
                // listed, presses the start button again, and closes the dialog.
                using (Ui.OnModal<FrmTcpServer>(f =>
                {
                    Ui.Field<TextBox>(f, "txtPort").Text = port.ToString();
                    Ui.Field<Button>(f, "btnStart").PerformClick();
                    reader = Ui.StartSim("--connect 127.0.0.1:" + port);
                    Ui.Pump(() => Ui.Field<ListBox>(f, "lstReaders").Items.Count > 0, 10000);
                    Ui.Field<Button>(f, "btnStart").PerformClick();
                    f.Close();
                }))
                {
                    Ui.Click(form, "ShowTcpServerDialog");
                }
                try
                {
                    // The reader that dialled in becomes the main window's link, and its name is
                    // shown in the status bar.
                    Assert.NotNull(form.clientConn);
                    Assert.Equal(form.clientConn.Name, Ui.Field<ToolStripItem>(form, "statusLabelThree").Text);
                    // The stopped server refuses the next reader.
                    Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port).Close());
                    // Link loss: the reader goes away and the window goes offline.
                    reader.Kill();
                    Assert.True(Ui.Pump(() => form.clientConn == null, 5000));
                }
                finally
                {
                    // The reader is killed only if it is still running. If an assertion fails
                    // before the Kill above, this still ends the process.
                    if (!reader.HasExited)
                    {
                        reader.Kill();
                    }
                    reader.Dispose();
                }
            }
        }

        [Fact]
        public void UdpSearchReachesTheReadersMulticastGroupAndListsTheReaderThatAnswers()
        {
            using (UdpClient group = new UdpClient())
            using (MainFormV4 form = Ui.NewMain())
            {
                group.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                group.Client.Bind(new IPEndPoint(IPAddress.Any, 9090));
                group.JoinMulticastGroup(IPAddress.Parse("239.255.10.10"), IPAddress.Loopback);
                // The receive starts before the search, so the search datagram is not missed.
                var received = group.ReceiveAsync();
                DataGridViewRow[] rows = null;
                string count = null;
                using (Ui.OnModal<FrmUdpMulticast>(f =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(f, "dgvDevice");
                    // Pumps until the datagram has arrived and a row shows the fixture's port in
                    // column 2, for up to 3000 ms.
                    Ui.Pump(() => received.IsCompleted && grid.Rows.Cast<DataGridViewRow>().Any(r => sim.Port.Equals(r.Cells[2].Value)), 3000);
                    rows = grid.Rows.Cast<DataGridViewRow>().ToArray();
                    count = Ui.Field<Label>(f, "lblCount").Text;
                    f.Close();
                }))
                {
                    form.tsbUdpMulticast_Click(null, EventArgs.Empty);
                }
                Assert.True(received.IsCompleted);
                // The multicast payload must be the UTF-8 text Search.
                Assert.Equal("Search", System.Text.Encoding.UTF8.GetString(received.Result.Buffer));
                DataGridViewRow me = rows.Single(r => sim.Port.Equals(r.Cells[2].Value));
                // The row's cells in order are serial number, IP, port and MAC.
                Assert.Equal(new object[] { "SN20240001", "127.0.0.1", sim.Port, "02-00-00-00-81-60" }, me.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // The count label must end with a space and the number of rows listed.
                Assert.EndsWith(" " + rows.Length, count);
            }
        }

        [Fact]
        public void HeartbeatKeyAndDeviceAuthenticationReachTheReader()
        {
            // Saved so that the finally block can restore it.
            string auth = AppConfigControl.Instance.AuthMode;
            try
            {
                using (MainFormV4 form = Ui.NewMain())
                {
                    // F6 with no link open must not show the heartbeat success tip.
                    Ui.Call(form, "OnHotKeyDown", null, new KeyEventArgs(Keys.F6));
                    Assert.False(Ui.Tip(form, "心跳成功"));
                    // The auth mode is set before the link is opened, so the connection uses
                    // server login.
                    AppConfigControl.Instance.AuthMode = "Login_By_Server";
                    Ui.Open(form, sim);
                    Ui.Call(form, "OnHotKeyDown", null, new KeyEventArgs(Keys.F6));
                    Assert.True(Ui.Tip(form, "心跳成功"));
                    // FlashHeart hands the session the key it sent with the authentication.
                    Assert.True(Ui.Pump(() => form.clientConn.MInventoryLicense != null, 5000));
                    // The link is closed before the window is disposed.
                    form.CloseConn();
                }
            }
            finally
            {
                AppConfigControl.Instance.AuthMode = auth;
            }
        }
    }
}

// Stands in for the reader SDK's TCP server (GServer, readers dial in) and its UDP multicast search (GUdpMulticast).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DrataVel.Reader.Api.Entity;
using Newtonsoft.Json;

namespace DrataVel.Reader.Api.DAL
{
    public class GServer
    {
        private TcpListener listener;

        /// <summary>Gets each reader that connects, as an open GClient named "ip:port".</summary>
        public delegateGClientConnected OnGClientConnected;

        /// <summary>Listens on the port (all interfaces); false if it is taken.</summary>
        public bool Open(int port)
        {
            try
            {
                Close();
                TcpListener l = new TcpListener(IPAddress.Any, port);
                l.Start();
                listener = l;
                new Thread(AcceptLoop) { IsBackground = true, Name = "GServer " + port }.Start(l);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            TcpListener l = listener;
            listener = null;
            l?.Stop();
        }

        private void AcceptLoop(object state)
        {
            TcpListener l = (TcpListener)state;
            try
            {
                while (true)
                {
                    TcpClient c = l.AcceptTcpClient();
                    c.NoDelay = true;
                    GClient client = new GClient(c);
                    delegateGClientConnected h = OnGClientConnected;
                    if (h != null)
                    {
                        h(client);
                    }
                    else
                    {
                        client.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    public delegate void delegateGMulticast(GMulticast model);

    /// <summary>The readers' multicast group 239.255.10.10, port 9090, joined on the loopback interface, where the
    /// reader stand-in answers (no datagram leaves the machine): sends text to the group and raises OnGMulticast
    /// for each reader's answer (its GMulticast as JSON).</summary>
    public class GUdpMulticast
    {
        public static readonly IPEndPoint Group = new IPEndPoint(IPAddress.Parse("239.255.10.10"), 9090);
        private readonly UdpClient udp = JoinGroup();

        public event delegateGMulticast OnGMulticast;

        /// <summary>A socket on the group's port that has joined the group on the loopback interface and sends there.</summary>
        public static UdpClient JoinGroup()
        {
            UdpClient u = new UdpClient();
            u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            u.Client.Bind(new IPEndPoint(IPAddress.Any, Group.Port));
            u.JoinMulticastGroup(Group.Address, IPAddress.Loopback);
            u.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
            return u;
        }

        public GUdpMulticast()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "GUdpMulticast" }.Start();
        }

        public void Send(string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            udp.Send(b, b.Length, Group);
        }

        public void Close()
        {
            udp.Close();
        }

        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    string text = Encoding.UTF8.GetString(udp.Receive(ref from));
                    try
                    {
                        GMulticast m = text.StartsWith("{") ? JsonConvert.DeserializeObject<GMulticast>(text) : null;
                        if (m?.Mac != null)
                        {
                            OnGMulticast?.Invoke(m);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

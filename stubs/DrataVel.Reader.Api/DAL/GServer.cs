// Stands in for the reader SDK's TCP server (GServer, readers dial in) and its UDP multicast sender (GUdpMulticast).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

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

    /// <summary>Sends text datagrams to the readers' multicast group 239.255.10.10, port 9090.</summary>
    public class GUdpMulticast
    {
        private static readonly IPEndPoint Group = new IPEndPoint(IPAddress.Parse("239.255.10.10"), 9090);

        public void Send(string text)
        {
            using (UdpClient u = new UdpClient())
            {
                byte[] b = Encoding.UTF8.GetBytes(text);
                u.Send(b, b.Length, Group);
            }
        }
    }
}

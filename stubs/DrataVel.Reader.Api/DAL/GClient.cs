// Stands in for the reader SDK's connection class GClient: a TCP, serial or RS485 link carrying JSON lines.
//
// Wire format (encoded by Wire, which the reader stand-in reuses):
// - One JSON object per line, UTF-8, ended by '\n'.
// - Request, client to reader: {"id":N,"type":"MsgBaseGetPower","body":{...}}; type is the message's
//   simple class name (DrataVel.Reader.Api.Protocol.Gx), body its public properties (nulls left out,
//   byte[] as base64, enums as numbers), RtCode and RtMsg included. An RS485 link adds "addr":A.
// - Reply, reader to client: the same shape with the request's id. Its body is copied onto the sent
//   object (Newtonsoft PopulateObject, lists replaced), so it carries RtCode (0 = ok), RtMsg and the
//   outputs. Replies to SendUnsynMsg requests, or after the timeout, are dropped.
// - Report pushed by the reader: {"event":"OnEncapedTagEpcLog","body":{...}}; event is the name of a
//   GClient event (OnEncaped*), body is read as that event's payload (EncapedLog*). The client sets the
//   payload's "reader" to its Name. OnEncapedCacheOver carries no body.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.Utils;
using Newtonsoft.Json.Linq;

namespace DrataVel.Reader.Api.DAL
{
    public class GClient
    {
        private const int DefaultTimeout = 3000;

        private class Pending
        {
            public Message Msg;
            public bool Replied;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        }

        private readonly object writeLock = new object();
        private readonly ConcurrentDictionary<long, Pending> pending = new ConcurrentDictionary<long, Pending>();
        private long lastId;
        private Stream stream;
        private TcpClient tcp;
        private SerialPort serial;
        private int address = -1;
        private volatile bool closed = true;
        private bool unpackErrorPrint;

        // The OnEncaped* events are raised by name from the reader's reports (Raise).
#pragma warning disable CS0067
        public event delegateEncapedTagEpcLog OnEncapedTagEpcLog;
        public event delegateEncapedTagEpcOver OnEncapedTagEpcOver;
        public event delegateEncapedTagEpcGroupReport OnEncapedTagEpcGroupReport;
        public event delegateEncapedTag6bLog OnEncapedTag6bLog;
        public event delegateEncapedTag6bOver OnEncapedTag6bOver;
        public event delegateEncapedTagGbLog OnEncapedTagGbLog;
        public event delegateEncapedTagGbOver OnEncapedTagGbOver;
        public event delegateEncapedTagGbAuth OnEncapedTagGbAuth;
        public event delegateEncapedTagGJbLog OnEncapedTagGJbLog;
        public event delegateEncapedTagGJbOver OnEncapedTagGJbOver;
        public event delegateEncapedTagTlLog OnEncapedTagTlLog;
        public event delegateEncapedTagTlOver OnEncapedTagTlOver;
        public event delegateEncapedTag6dLog OnEncapedTag6dLog;
        public event delegateEncapedTag6dOver OnEncapedTag6dOver;
        public event delegateEncapedAntChange OnEncapedAntChange;
        public event delegateEncapedAntStatus OnEncapedAntStatus;
        public event delegateEncapedMcuTemperature OnEncapedMcuTemperature;
        public event delegateEncapedNxpEasAlarm OnEncapedNxpEasAlarm;
        public event delegateEncapedGpiStart OnEncapedGpiStart;
        public event delegateEncapedGpiOver OnEncapedGpiOver;
        public event delegateEncapedGpiAll OnEncapedGpiAll;
        public event delegateEncapedIoKey OnEncapedIoKey;
        public event delegateEncapedNTransport OnEncapedNTransport;
        public event delegateEncapedJdChannel OnEncapedJdChannel;
        public event delegateEncapedCacheOver OnEncapedCacheOver;
        public event delegateTcpDisconnected OnTcpDisconnected;
        /// <summary>Raised when a USB HID reader is unplugged; no HID link can be opened here.</summary>
        public event delegateUsbHidRemoved OnUsbHidRemoved;
        public delegateEncapedHttpUpgradeOver OnEncapedHttpUpgradeOver;
#pragma warning restore CS0067

        public GClient()
        {
        }

        /// <summary>A reader that connected to a GServer.</summary>
        internal GClient(TcpClient accepted)
        {
            tcp = accepted;
            Start(accepted.Client.RemoteEndPoint.ToString(), accepted.GetStream());
        }

        /// <summary>The link: "host:port" for TCP, the port for serial links. Reports carry it as their reader.</summary>
        public string Name { get; private set; }

        /// <summary>Last DES key byte of an encrypted-EPC inventory, kept for the session.</summary>
        public byte DesDcbLastKey { get; set; }

        public byte EpcEncry { get; set; }

        public string MInventoryLicense { get; set; }

        /// <summary>When on, lines that cannot be read are written to Log.OnApiLog.</summary>
        public void setIsUnpackErrorPrint(bool on)
        {
            unpackErrorPrint = on;
        }

        /// <summary>USB HID readers are not reachable on this platform: the list is always empty.</summary>
        public static List<string> GetUsbHidList()
        {
            return new List<string>();
        }

        public bool OpenUsbHid(string devicePath, IntPtr owner, int timeout, out eConnectionAttemptEventStatusType status)
        {
            status = eConnectionAttemptEventStatusType.Failure;
            return false;
        }

        /// <summary>Connects to "host:port"; with ping the host must answer a ping first.</summary>
        public bool OpenTcp(string param, int timeout, ref eConnectionAttemptEventStatusType status, bool ping)
        {
            status = eConnectionAttemptEventStatusType.Failure;
            TcpClient c = null;
            try
            {
                int i = param.LastIndexOf(':');
                string host = param.Substring(0, i).Trim();
                int port = int.Parse(param.Substring(i + 1));
                if (ping && new Ping().Send(host, timeout).Status != IPStatus.Success)
                {
                    return false;
                }
                c = new TcpClient();
                if (!c.ConnectAsync(host, port).Wait(timeout))
                {
                    c.Close();
                    status = eConnectionAttemptEventStatusType.Timeout;
                    return false;
                }
                c.NoDelay = true;
                Close();
                tcp = c;
                Start(param.Trim(), c.GetStream());
                status = eConnectionAttemptEventStatusType.Success;
                return true;
            }
            catch (Exception)
            {
                c?.Close();
                return false;
            }
        }

        /// <summary>Opens "port,baud".</summary>
        public bool OpenSerial(string param, int timeout, out eConnectionAttemptEventStatusType status)
        {
            return OpenPort(param, false, out status);
        }

        /// <summary>Opens "port,baud,address" and addresses every request to that bus address.</summary>
        public bool OpenSerial485(string param, int timeout, out eConnectionAttemptEventStatusType status)
        {
            return OpenPort(param, true, out status);
        }

        private bool OpenPort(string param, bool rs485, out eConnectionAttemptEventStatusType status)
        {
            status = eConnectionAttemptEventStatusType.Failure;
            try
            {
                string[] p = param.Split(',');
                string port = p[0].Trim();
                int baud = int.Parse(p[1]);
                int addr = rs485 ? int.Parse(p[2]) : -1;
                SerialPort sp = null;
                Stream s;
                if (PtyStream.Is(port))
                {
                    // Mono cannot open a pseudo-terminal as a serial port (its DTR/RTS ioctl fails, and
                    // the failed open leaves the device open); the device file itself carries the bytes.
                    s = new PtyStream(port);
                }
                else
                {
                    sp = new SerialPort(port, baud);
                    sp.Open();
                    s = sp.BaseStream;
                }
                Close();
                serial = sp;
                address = addr;
                Start(port, s);
                status = eConnectionAttemptEventStatusType.Success;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Start(string name, Stream s)
        {
            Name = name;
            stream = s;
            closed = false;
            new Thread(ReadLoop) { IsBackground = true, Name = "GClient " + name }.Start(s);
        }

        public void Close()
        {
            closed = true;
            Drop();
        }

        private void Drop()
        {
            Stream s = stream;
            stream = null;
            try
            {
                s?.Close();
                tcp?.Close();
                serial?.Close();
            }
            catch (Exception)
            {
            }
            tcp = null;
            serial = null;
            foreach (long id in pending.Keys)
            {
                if (pending.TryRemove(id, out Pending p))
                {
                    p.Done.Set();
                }
            }
        }

        /// <summary>
        /// A pseudo-terminal opened as a file. A read waits for bytes in short polls, so a closed link stops
        /// reading at once and the device's next bytes go to the next link on it.
        /// </summary>
        private sealed class PtyStream : FileStream
        {
            [StructLayout(LayoutKind.Sequential)]
            private struct PollFd
            {
                public int Fd;
                public short Events, Revents;
            }

            [DllImport("libc", SetLastError = true)]
            private static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);

            [DllImport("libc", SetLastError = true)]
            private static extern int readlink(string path, byte[] buffer, int size);

            private readonly int fd;
            private volatile bool disposed;

            public PtyStream(string path) : base(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1)
            {
                fd = (int)SafeFileHandle.DangerousGetHandle();
            }

            /// <summary>Whether the path is a pseudo-terminal (/dev/pts/N) or a link to one (socat's link=).</summary>
            public static bool Is(string path)
            {
                if (!path.StartsWith("/dev/"))
                {
                    return false;
                }
                byte[] b = new byte[256];
                int n = readlink(path, b, b.Length);
                return (n > 0 ? Encoding.ASCII.GetString(b, 0, n) : path).StartsWith("/dev/pts/");
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                PollFd[] p = { new PollFd { Fd = fd, Events = 1 } };
                while (!disposed && poll(p, 1, 200) <= 0)
                {
                }
                return disposed ? 0 : base.Read(buffer, offset, count);
            }

            protected override void Dispose(bool disposing)
            {
                disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>Sends the message and waits (3000 ms) until the reply fills it.</summary>
        public void SendSynMsg(Message msg)
        {
            SendSynMsg(msg, DefaultTimeout);
        }

        /// <summary>Sends the message and waits until the reply fills it; without a reply RtCode is left non-zero.</summary>
        public void SendSynMsg(Message msg, int timeout)
        {
            Pending p = new Pending { Msg = msg };
            long id = Interlocked.Increment(ref lastId);
            pending[id] = p;
            if (!Send(id, msg))
            {
                pending.TryRemove(id, out p);
                Fail(msg, "Not connected");
                return;
            }
            if (!p.Done.Wait(timeout))
            {
                if (pending.TryRemove(id, out p))
                {
                    Fail(msg, "Timeout");
                    return;
                }
                p.Done.Wait();
            }
            if (!p.Replied)
            {
                Fail(msg, "Disconnected");
            }
        }

        /// <summary>Sends up to tries times, until RtCode is 0.</summary>
        public void SendSynMsgRetry(Message msg, int timeout, int tries)
        {
            for (int i = 0; i < Math.Max(1, tries); i++)
            {
                SendSynMsg(msg, timeout);
                if (msg.RtCode == 0)
                {
                    break;
                }
            }
        }

        /// <summary>A message for the antenna hub behind the reader; it travels like any other.</summary>
        public void SendHubSynMsg(Message msg)
        {
            SendSynMsg(msg, DefaultTimeout);
        }

        public void SendHubSynMsg(Message msg, int timeout)
        {
            SendSynMsg(msg, timeout);
        }

        /// <summary>Sends without waiting for the reply.</summary>
        public void SendUnsynMsg(Message msg)
        {
            Send(Interlocked.Increment(ref lastId), msg);
        }

        private static void Fail(Message msg, string why)
        {
            msg.RtCode = 0xFF;
            msg.RtMsg = why;
        }

        private bool Send(long id, Message msg)
        {
            JObject o = Wire.Envelope(id, msg);
            if (address >= 0)
            {
                o["addr"] = address;
            }
            string line = o.ToString(Newtonsoft.Json.Formatting.None);
            byte[] b = Encoding.UTF8.GetBytes(line + "\n");
            try
            {
                lock (writeLock)
                {
                    Stream s = stream;
                    if (s == null)
                    {
                        return false;
                    }
                    s.Write(b, 0, b.Length);
                    s.Flush();
                }
            }
            catch (Exception)
            {
                return false;
            }
            Log.Write(Name + " send: " + line);
            return true;
        }

        private void ReadLoop(object state)
        {
            Stream s = (Stream)state;
            try
            {
                StreamReader r = new StreamReader(s, new UTF8Encoding(false), false, Math.Max(64, Message.BUFFER_SIZE));
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        Dispatch(line);
                    }
                }
            }
            catch (Exception)
            {
            }
            if (!closed && stream == s)
            {
                closed = true;
                Drop();
                OnTcpDisconnected?.Invoke(Name);
            }
        }

        private void Dispatch(string line)
        {
            Log.Write(Name + " recv: " + line);
            try
            {
                JObject o = Wire.Parse(line);
                JToken id = o["id"];
                if (id != null)
                {
                    if (pending.TryRemove((long)id, out Pending p))
                    {
                        try
                        {
                            Wire.Fill(o["body"], p.Msg);
                            p.Replied = true;
                        }
                        finally
                        {
                            p.Done.Set();
                        }
                    }
                    return;
                }
                string ev = (string)o["event"];
                if (ev != null && ev.StartsWith("OnEncaped"))
                {
                    Raise(ev, o["body"]);
                }
            }
            catch (Exception e)
            {
                if (unpackErrorPrint)
                {
                    Log.Write(Name + " unpack error: " + e.Message);
                }
            }
        }

        private void Raise(string name, JToken body)
        {
            FieldInfo f = typeof(GClient).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Delegate d = f?.GetValue(this) as Delegate;
            if (d == null)
            {
                return;
            }
            Type t = d.GetType().GetMethod("Invoke").GetParameters()[0].ParameterType;
            object arg = Name;
            if (t != typeof(string))
            {
                arg = Wire.Read(body, t);
                t.GetField("reader")?.SetValue(arg, Name);
            }
            try
            {
                d.DynamicInvoke(arg);
            }
            catch (TargetInvocationException e)
            {
                Log.Write(Name + " " + name + " handler: " + e.InnerException?.Message);
            }
        }
    }
}

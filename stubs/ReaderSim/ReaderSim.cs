// Stands in for the RFID reader device: answers the reader SDK stand-in's JSON lines (format at the top
// of stubs/DrataVel.Reader.Api/DAL/GClient.cs) over TCP, each link a session over one shared reader.
// ReaderSim.exe [port=8160] [--connect host:port] [--settings settings.json] [--tags tags.txt]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using DrataVel.Reader.Api.DAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ReaderSim
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = 8160;
            string connect = null, dir = AppDomain.CurrentDomain.BaseDirectory;
            string settings = Path.Combine(dir, "settings.json"), tags = Path.Combine(dir, "tags.txt");
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--connect": connect = args[++i]; break;
                        case "--settings": settings = args[++i]; break;
                        case "--tags": tags = args[++i]; break;
                        default: port = int.Parse(args[i]); break;
                    }
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine("usage: ReaderSim.exe [port] [--connect host:port] [--settings file] [--tags file]");
                return 2;
            }
            Reader reader = new Reader(settings, tags);
            if (connect != null)
            {
                // Dials the GServer, and again whenever the link drops.
                int c = connect.LastIndexOf(':');
                while (true)
                {
                    try
                    {
                        TcpClient tcp = new TcpClient(connect.Substring(0, c), int.Parse(connect.Substring(c + 1))) { NoDelay = true };
                        new Session(reader, tcp.GetStream(), connect).Run();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(connect + ": " + e.Message);
                    }
                    Thread.Sleep(2000);
                }
            }
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            Console.WriteLine("ReaderSim listening on 127.0.0.1:" + port);
            try
            {
                reader.AnswerSearch(port);
            }
            catch (SocketException e)
            {
                Console.WriteLine("No multicast search answers: " + e.Message);
            }
            while (true)
            {
                TcpClient tcp = l.AcceptTcpClient();
                tcp.NoDelay = true;
                Session s = new Session(reader, tcp.GetStream(), tcp.Client.RemoteEndPoint.ToString());
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One link: reads requests, writes replies and reports, runs its own inventory.</summary>
    internal class Session
    {
        private readonly Reader reader;
        private readonly Stream io;
        private readonly string name;
        private readonly ManualResetEvent wake = new ManualResetEvent(false);
        private Thread inventory;

        public Session(Reader reader, Stream io, string name)
        {
            this.reader = reader;
            this.io = io;
            this.name = name;
        }

        public volatile bool Stopping;

        public void Run()
        {
            Console.WriteLine(name + " connected");
            lock (reader.Sessions)
            {
                reader.Sessions.Add(this);
            }
            try
            {
                StreamReader r = new StreamReader(io, new UTF8Encoding(false));
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0)
                    {
                        reader.Handle(this, line);
                    }
                }
            }
            catch (Exception)
            {
            }
            StopInventory();
            lock (reader.Sessions)
            {
                reader.Sessions.Remove(this);
            }
            io.Close();
            Console.WriteLine(name + " closed");
        }

        public void Send(string line)
        {
            byte[] b = Encoding.UTF8.GetBytes(line + "\n");
            lock (io)
            {
                try
                {
                    io.Write(b, 0, b.Length);
                    io.Flush();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Event(string name, object body)
        {
            Send(Wire.Event(name, body));
        }

        /// <summary>True when a stop came within ms.</summary>
        public bool Wait(int ms)
        {
            return wake.WaitOne(ms);
        }

        public void StartInventory(ThreadStart run)
        {
            lock (wake)
            {
                Stopping = false;
                wake.Reset();
                inventory = new Thread(run) { IsBackground = true };
                inventory.Start();
            }
        }

        /// <summary>Ends the running inventory; it sends its Over report before this returns.</summary>
        public void StopInventory()
        {
            lock (wake)
            {
                Stopping = true;
                wake.Set();
                inventory?.Join();
                inventory = null;
            }
        }
    }

    /// <summary>The reader's state: settings (by Get message name), tags, cache, filters, upgrade progress.</summary>
    internal partial class Reader
    {
        private static readonly string[] Skip = { "RtCode", "RtMsg", "IsPersistence", "RwType" };
        private static readonly string[] Keys = { "GpiPort", "ItemType", "NetworkId", "Start", "ChildFreqRange", "Power" };
        // Set property -> Get property of another name.
        private static readonly Dictionary<string, string> Renames = new Dictionary<string, string>
        {
            { "Automatically", "AutoIndex" }, { "AntTime", "AntennaResidence" }, { "FrequencyTime", "FrequencyPointResidence" }, { "WriteData", "ReadData" }
        };
        // Set message -> Get message where the names do not pair.
        private static readonly Dictionary<string, string> Pairs = new Dictionary<string, string>
        {
            { "MsgAppSetReaderMac", "MsgAppGetEthernetMac" }, { "MsgTestSerialNoSet", "MsgAppGetReaderInfo" }, { "MsgTestDCbias", "MsgTestDCbiasGet" }
        };

        private readonly string settingsFile;
        private readonly object gate = new object();
        private readonly Dictionary<int, JObject> cache = new Dictionary<int, JObject>();
        private readonly List<JToken> filters = new List<JToken>();
        private readonly Dictionary<string, long> upgrade = new Dictionary<string, long>();
        private readonly Random rnd = new Random();
        private JObject state;
        private bool replaying;
        public readonly List<Session> Sessions = new List<Session>();

        public Reader(string settingsFile, string tagsFile)
        {
            this.settingsFile = settingsFile;
            state = JObject.Parse(File.ReadAllText(settingsFile));
            LoadTags(tagsFile);
            new Thread(ReportTemperature) { IsBackground = true }.Start();
        }

        private int Held(string key, string name, int dflt)
        {
            return (int?)state[key]?[name] ?? dflt;
        }

        public void Handle(Session s, string line)
        {
            JObject o;
            try
            {
                o = JObject.Parse(line);
            }
            catch (JsonException)
            {
                return;
            }
            string type = (string)o["type"];
            JObject b = o["body"] as JObject ?? new JObject();
            // An RS485 bus: only the reader's own address answers.
            lock (gate)
            {
                if (o["addr"] != null && (int)o["addr"] != Held("MsgAppGetSerialParam", "Rs485Address", 1))
                {
                    return;
                }
            }
            Action after = null;
            JObject reply;
            try
            {
                reply = Wire.NewMessage(type ?? "") == null ? Fail(2, "Unknown message type " + type) : Answer(s, type, b, ref after);
            }
            catch (Exception e)
            {
                reply = Fail(3, type + ": " + e.Message);
            }
            reply["RtCode"] = reply["RtCode"] ?? 0;
            reply["RtMsg"] = reply["RtMsg"] ?? "OK";
            if (o["id"] != null)
            {
                s.Send(Wire.Envelope(o["id"], type, reply).ToString(Formatting.None));
            }
            after?.Invoke();
        }

        private static JObject Fail(int code, string why)
        {
            return new JObject { ["RtCode"] = code, ["RtMsg"] = why };
        }

        private JObject Answer(Session s, string type, JObject b, ref Action after)
        {
            if (type == "MsgBaseStop")
            {
                s.StopInventory();
                return new JObject();
            }
            if (type.StartsWith("MsgBaseInventory"))
            {
                s.StopInventory();
                string[] protos = type == "MsgBaseInventoryHybrid" ? Protocols : Protocols.Where(p => type.Substring(16).StartsWith(p, StringComparison.OrdinalIgnoreCase)).Take(1).ToArray();
                if ((uint?)b["AntennaEnable"] == 0)
                {
                    return Fail(3, "No antenna enabled");
                }
                after = () => s.StartInventory(() => Inventory(s, protos, b));
                return new JObject();
            }
            if (type == "MsgAppReset" || type == "MsgAppRestoreDefault")
            {
                Session[] all;
                lock (Sessions)
                {
                    all = Sessions.ToArray();
                }
                after = () => Array.ForEach(all, x => x.StopInventory());
            }
            lock (gate)
            {
                return Reply(s, type, b, ref after);
            }
        }

        private JObject Reply(Session s, string type, JObject b, ref Action after)
        {
            Match access = Regex.Match(type, "^MsgBase(Write|Lock|Destory|Erase)(" + string.Join("|", Protocols) + ")$", RegexOptions.IgnoreCase);
            if (access.Success || type == "MsgBaseSuperRW" || type == "MsgBaseMonzaQT" || type == "MsgBaseNXPChangeEAS")
            {
                return Access(access.Success ? access.Groups[1].Value : type, access.Success ? access.Groups[2].Value : "Epc", b);
            }
            if (type.StartsWith("MsgUpgrade"))
            {
                return Upgrade(type, b);
            }
            switch (type)
            {
                case "MsgAppReset":
                    upgrade.Clear();
                    return new JObject();
                case "MsgAppRestoreDefault":
                    state = JObject.Parse(File.ReadAllText(settingsFile));
                    filters.Clear();
                    upgrade.Clear();
                    return new JObject();
                case "MsgAppNTransport":
                    // The reader passes the data to the device on the channel and pushes back its answer; the
                    // device here is a loopback, which echoes it.
                    after = () => s.Event("OnEncapedNTransport", new JObject { ["logAppNTransport"] = new JObject { ["Index"] = b["Index"], ["TransportData"] = b["TransportData"] } });
                    return new JObject();
                case "MsgAppJDSorter" when (int?)b["RwType"] == 1:
                    // 设置GK号 sends the GK number alone; the settings' own set carries none and leaves it.
                    bool gk = (int?)b["GkNo"] > 0;
                    return Store(type, new JObject(b.Properties().Where(p => p.Name == "GkNo" == gk)));
                case "MsgAppSetReadiotLock":
                    // The lock opened reads back as open (1) in the lock states.
                    return Store("MsgAppGetReadiotLock", new JObject { ["DicLockState"] = new JObject { [(string)b["LockNo"]] = 1 } });
                case "MsgTestPowerCalibration":
                    // The value is kept per child range and power for MsgTestPowerCalibrationGet.
                    Store("MsgTestPowerCalibrationGet", b);
                    return Fetch(type, b);
                case "MsgBaseEncryptSimGJB":
                    return Sim(b);
                case "MsgTestDeviceAuth":
                    return Fail(5, "Device authorisation refused");
                case "MsgAppClearCache":
                    cache.Clear();
                    return new JObject();
                case "MsgAppGetCache":
                    if (replaying)
                    {
                        return Fail(1, "Cache replay in progress");
                    }
                    replaying = true;
                    JObject[] items = cache.Values.ToArray();
                    after = () => new Thread(() =>
                    {
                        foreach (JObject it in items)
                        {
                            s.Event((string)it["event"], it["body"]);
                        }
                        s.Event("OnEncapedCacheOver", null);
                        replaying = false;
                    }) { IsBackground = true }.Start();
                    return new JObject();
                case "MsgBaseSetMutiMatch":
                    if ((uint)b["Index"] == 0xFFFFFFFF)
                    {
                        filters.Clear();
                    }
                    else if (b["Filter"] != null)
                    {
                        filters.Add(b["Filter"]);
                    }
                    return new JObject();
                case "MsgBaseGetMutiMatch":
                    int n = (int)(uint)b["Index"];
                    return n >= filters.Count ? new JObject { ["Index"] = 0xFFFFFFFE }
                        : new JObject { ["Filter"] = filters[n], ["Index"] = n + 1 == filters.Count ? 0xFFFFFFFE : (uint)n + 1 };
                case "MsgAppGetWifiHotspotSearch":
                    JArray spots = state[type]?["Hotspots"] as JArray;
                    uint no = (uint)b["SerialNo"];
                    return spots == null || no >= spots.Count ? new JObject { ["SerialNo"] = uint.MaxValue }
                        : new JObject { ["SerialNo"] = no, ["HotsportData"] = spots[(int)no].ToString(Formatting.None) };
                case "MsgBaseSetPower":
                    int min = Held("MsgBaseGetCapabilities", "MinPower", 0), max = Held("MsgBaseGetCapabilities", "MaxPower", 33);
                    foreach (JProperty p in (b["DicPower"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                    {
                        if (int.Parse(p.Name) < 1 || int.Parse(p.Name) > AntennaCount || (int)p.Value < min || (int)p.Value > max)
                        {
                            return Fail(3, "Power " + p.Value + " on antenna " + p.Name + " out of range " + min + ".." + max);
                        }
                    }
                    break;
            }
            // Read/write settings: RwType 1 stores, 0 gives back.
            if (b["RwType"] != null)
            {
                return (int)b["RwType"] == 1 ? Store(type, b) : Fetch(type, b);
            }
            string get = Pairs.TryGetValue(type, out string g) ? g : Regex.IsMatch(type, "^Msg[A-Z][a-z]+Set") ? Regex.Replace(type, "^(Msg[A-Z][a-z]+)Set", "${1}Get")
                : type.EndsWith("Set") ? type.Substring(0, type.Length - 3) + "Get" : null;
            if (get != null)
            {
                return Store(get, b);
            }
            if (state[type] != null || type.Contains("Get"))
            {
                return Fetch(type, b);
            }
            // A command with nothing to give back (heartbeat, carrier, test steps ...).
            return new JObject();
        }

        private string Key(string key, JObject b)
        {
            return key + string.Concat(Keys.Where(x => b[x] != null).Select(x => "#" + b[x]));
        }

        private JObject Store(string key, JObject b)
        {
            JObject v = new JObject();
            // Renamed values come last, so they win over a same-named output the Set also carries.
            foreach (JProperty p in b.Properties().Where(p => !Skip.Contains(p.Name)).OrderBy(p => Renames.ContainsKey(p.Name)))
            {
                bool renamed = Renames.TryGetValue(p.Name, out string r);
                v[renamed ? r : p.Name] = renamed && p.Value.Type == JTokenType.Boolean ? (bool)p.Value ? 1 : 0 : p.Value;
            }
            string k = Key(key, b);
            if (!(state[k] is JObject cur))
            {
                state[k] = cur = new JObject();
            }
            cur.Merge(v, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            return new JObject();
        }

        private JObject Fetch(string key, JObject b)
        {
            if (!((state[Key(key, b)] ?? state[key]) is JObject cur))
            {
                return Fail(2, "This reader holds no values for " + key);
            }
            // Only the message's own properties, and only values that fit their types.
            JObject r = new JObject();
            foreach (PropertyInfo p in Wire.NewMessage(key).GetType().GetProperties().Where(p => cur[p.Name] != null))
            {
                try
                {
                    cur[p.Name].ToObject(p.PropertyType, Wire.Serializer);
                    r[p.Name] = cur[p.Name].DeepClone();
                }
                catch (Exception)
                {
                }
            }
            return r;
        }

        private JObject Upgrade(string type, JObject b)
        {
            uint i = (uint)b["Index"];
            JObject r = new JObject { ["Index"] = i, ["Result"] = true };
            if (i == 0)
            {
                upgrade[type] = 1;
            }
            else if (!upgrade.TryGetValue(type, out long next))
            {
                r = Fail(6, "No upgrade started (packet 0)");
            }
            else if (i == uint.MaxValue)
            {
                upgrade.Remove(type);
            }
            else if (i == next && b["Bdata"]?.ToObject<byte[]>()?.Length > 0)
            {
                upgrade[type] = next + 1;
            }
            else if (i != next - 1)
            {
                r = Fail(6, "Upgrade packet " + i + " out of order, expected " + next);
            }
            r["Index"] = i;
            r["Result"] = r["RtCode"] == null;
            return r;
        }
    }
}

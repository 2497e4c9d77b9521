// Stands in for the RFID reader device: the tags in its field (tags.txt), inventory rounds and tag access.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DrataVel.Reader.Api.Utils;
using Newtonsoft.Json.Linq;

namespace ReaderSim
{
    /// <summary>A tag with Gen2-style banks: 0 reserved (kill, access password), 1 EPC (CRC, PC, EPC), 2 TID, 3 user.</summary>
    internal class Tag
    {
        public string Proto;
        public byte[][] Bank = new byte[4][];
        public int Ant, Rssi, Port;
        public bool Dead;
        /// <summary>6B: the byte addresses locked for good.</summary>
        public HashSet<int> Locked6b = new HashSet<int>();
        /// <summary>Kill password, access password, EPC, TID, user: 0 open, 1 locked, 2 open for good, 3 locked for good.</summary>
        public int[] Lock = { 0, 0, 0, 3, 0 };
        public ushort Qt;
        public byte Eas;
        /// <summary>A sensor tag's temperature in hundredths of a degree; null for a tag without a sensor.</summary>
        public int? Sensor;

        public byte[] Epc => Bank[1].Skip(4).ToArray();

        /// <summary>0 = kill, 1 = access password.</summary>
        public uint Password(int i) => Bank[0].Length < 4 * i + 4 ? 0 : (uint)(Bank[0][4 * i] << 24 | Bank[0][4 * i + 1] << 16 | Bank[0][4 * i + 2] << 8 | Bank[0][4 * i + 3]);

        /// <summary>After a write of words at start in the EPC bank: the PC's length rules when the PC was written,
        /// a write from word 2 is the whole new EPC; then the CRC is made again.</summary>
        public void Fix(int start, int words)
        {
            int len = start <= 1 && start + words > 1 ? Bank[1][2] >> 3 : start == 2 ? words : (Bank[1].Length - 4) / 2;
            Array.Resize(ref Bank[1], 4 + 2 * len);
            Bank[1][2] = (byte)(Bank[1][2] & 7 | len << 3);
            int c = 0xFFFF;
            for (int i = 2; i < Bank[1].Length; i++)
            {
                c ^= Bank[1][i] << 8;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 0x8000) != 0 ? c << 1 ^ 0x1021 : c << 1;
                }
            }
            Bank[1][0] = (byte)(~c >> 8);
            Bank[1][1] = (byte)~c;
        }
    }

    internal partial class Reader
    {
        /// <summary>Air protocols as the message and event names spell them.</summary>
        public static readonly string[] Protocols = { "Epc", "6b", "Gb", "GJb", "Tl", "6d" };
        private readonly List<Tag> tags = new List<Tag>();

        private int AntennaCount => Held("MsgBaseGetCapabilities", "AntennaCount", 4);

        private static byte[] Hex(string s) => string.IsNullOrWhiteSpace(s) || s.Trim() == "-" ? new byte[0] : Util.ConvertHexStringToByteArray(s);

        /// <summary>One tag a line: protocol EPC TID user reserved antenna RSSI [hub port [sensor °C]] ("-" for an empty memory).</summary>
        private void LoadTags(string file)
        {
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] f = Regex.Split(line, @"\s+");
                Tag t = new Tag { Proto = Protocols.First(p => p.Equals(f[0], StringComparison.OrdinalIgnoreCase)), Ant = int.Parse(f[5]), Rssi = int.Parse(f[6]), Port = f.Length > 7 ? int.Parse(f[7]) : 0 };
                t.Sensor = f.Length > 8 ? (int)Math.Round(100 * double.Parse(f[8], CultureInfo.InvariantCulture)) : (int?)null;
                t.Bank[0] = Hex(f[4]);
                Array.Resize(ref t.Bank[0], Math.Max(8, t.Bank[0].Length));
                t.Bank[1] = new byte[4].Concat(Hex(f[1])).ToArray();
                t.Bank[2] = Hex(f[2]);
                t.Bank[3] = Hex(f[3]);
                t.Fix(2, (t.Bank[1].Length - 4) / 2);
                tags.Add(t);
            }
        }

        private bool Connected(int ant)
        {
            JArray bs = state["MsgTestAntConnectCheck"]?["BitState"] as JArray;
            return bs == null || ant > bs.Count || (bool)bs[bs.Count - ant];
        }

        /// <summary>The hub port a tag answers on: 0 when its antenna has no hub (MsgBaseSetAntennaHub) or the tag
        /// no port, -1 when the hub has its port off.</summary>
        private int HubPort(Tag t)
        {
            int hub = (int?)state["MsgBaseGetAntennaHub"]?["DicHub"]?[t.Ant.ToString()] ?? 0;
            return hub == 0 || t.Port == 0 ? 0 : (hub >> (t.Port - 1) & 1) != 0 ? t.Port : -1;
        }

        private static bool Enabled(JObject b, int ant) => ant >= 1 && ant <= 32 && (((uint?)b["AntennaEnable"] ?? 0) >> (ant - 1) & 1) != 0;

        /// <summary>A ParamEpcFilter: BitLength bits of BData against the bank Area from bit BitStart.</summary>
        private static bool Match(Tag t, JToken f)
        {
            if (f == null || f.Type != JTokenType.Object)
            {
                return true;
            }
            int area = (int?)f["Area"] ?? 1, start = (int?)f["BitStart"] ?? 0, n = (int?)f["BitLength"] ?? 0;
            byte[] d = f["BData"]?.ToObject<byte[]>() ?? Hex((string)f["HexData"]);
            if (area > 3)
            {
                return false;
            }
            byte[] m = t.Bank[area];
            for (int i = 0; i < n; i++)
            {
                int j = start + i;
                if (j >= m.Length * 8 || i >= d.Length * 8 || (m[j >> 3] >> (7 - (j & 7)) & 1) != (d[i >> 3] >> (7 - (i & 7)) & 1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Rounds over the enabled antennas every 150 ms until a stop or Timeout ms (one round when
        /// InventoryMode is 0 and no Timeout is set); then the Over reports.</summary>
        private void Inventory(Session s, string[] protos, JObject b)
        {
            int[] ants;
            bool change;
            lock (gate)
            {
                ants = Enumerable.Range(1, Math.Min(32, AntennaCount)).Where(a => Enabled(b, a)).ToArray();
                change = Held("MsgBaseLogOnOff", "AntChangeOnOff", 0) == 1;
                if (Held("MsgBaseLogOnOff", "AntStatusOnOff", 0) == 1)
                {
                    foreach (int a in ants)
                    {
                        s.Event("OnEncapedAntStatus", new JObject { ["logBaseAntStatus"] = new JObject { ["AntId"] = a, ["AntStatus"] = Connected(a) ? 0 : 1 } });
                    }
                }
            }
            long timeout = (long?)b["Timeout"] ?? 0;
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                foreach (int a in ants.TakeWhile(a => !s.Stopping))
                {
                    if (change)
                    {
                        s.Event("OnEncapedAntChange", new JObject { ["logBaseAntChange"] = new JObject { ["AntId"] = a } });
                    }
                    List<JObject> reports;
                    lock (gate)
                    {
                        int rssiTv = Held("MsgBaseGetTagLog", "RssiTV", 0);
                        bool multi = (int?)b["EnableMutiFilter"] > 0 && filters.Count > 0;
                        List<Tag> read = tags.Where(t => t.Ant == a && !t.Dead && protos.Contains(t.Proto) && Connected(a) && t.Rssi >= rssiTv && HubPort(t) >= 0
                            && Match(t, b["Filter"]) && (!multi || filters.Any(f => Match(t, f)))).ToList();
                        reports = read.Select(t => Report(t, b)).Concat(Notices(read, a, b)).ToList();
                    }
                    reports.ForEach(r => s.Event((string)r["event"], r["body"]));
                }
            }
            while (((int?)b["InventoryMode"] > 0 || timeout > 0) && (timeout == 0 || sw.ElapsedMilliseconds < timeout) && !s.Wait(150));
            foreach (string p in protos)
            {
                s.Event("OnEncapedTag" + p + "Over", new JObject());
            }
        }

        /// <summary>A tag report {event, body} (LogBase*Info fields; each payload type takes those it has); kept in the cache.</summary>
        private JObject Report(Tag t, JObject b)
        {
            int rssi = Math.Max(0, Math.Min(255, t.Rssi + rnd.Next(-2, 3)));
            JArray cursors = state["MsgBaseGetFrequency"]?["ListFreqCursor"] as JArray;
            JObject r = new JObject
            {
                ["Result"] = 0, ["Epc"] = Util.BytesToHexString(t.Epc), ["BEpc"] = t.Epc, ["AntId"] = t.Ant, ["ChildAntId"] = HubPort(t), ["Rssi"] = rssi, ["RssiDBm"] = rssi - 129,
                ["EpcCrc"] = t.Bank[1][0] << 8 | t.Bank[1][1], ["Phase"] = rnd.Next(128), ["StrUtc"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                ["FrequencyPoint"] = 920625 + 250 * (cursors?.Count > 0 ? (int)cursors[rnd.Next(cursors.Count)] : 0),
                ["msgData"] = t.Bank[1].Skip(2).Concat(new[] { (byte)t.Ant, (byte)rssi }).ToArray()
            };
            Part(r, "Tid", null, t.Bank[2], t.Proto == "6b" ? new JObject() : b["ReadTid"]);
            Part(r, "Userdata", "BUser", t.Bank[3], t.Proto == "6b" && (int?)b["Area"] == 1 ? new JObject() : b["ReadUserdata"]);
            Part(r, "Reserved", "BRes", t.Bank[0], b["ReadReserved"]);
            Part(r, "EpcBlock", "BEpcBlock", t.Bank[1], b["EpcBlock"]);
            Part(r, "ViewData", null, t.Bank[3], t.Proto == "Tl" ? new JObject() : null);
            if (t.Sensor is int c)
            {
                // The sensor reads: LTU27 gives the raw word, LTU31 and Magnus S3 the value, Quanray the word in the user field.
                if ((int?)b["CtesiusMode"] == 1)
                {
                    r["CtesiusLTU27"] = (ushort)c;
                }
                if ((int?)b["CtesiusMode"] == 2 || (int?)b["MagnusS3"] == 1)
                {
                    r["CtesiusLTU31"] = c;
                }
                if ((int?)b["QuanrayMode"] == 1)
                {
                    Part(r, "Userdata", "BUser", new[] { (byte)(c >> 8), (byte)c }, new JObject());
                }
            }
            JObject rep = new JObject { ["event"] = "OnEncapedTag" + t.Proto + "Log", ["body"] = new JObject { ["logBase" + t.Proto + "Info"] = r } };
            cache[tags.IndexOf(t)] = rep;
            return rep;
        }

        /// <summary>The reports beside the EPC tags read on an antenna: the NXP EAS alarm of each tag whose EAS bit is set,
        /// when the inventory asks for it, and a JD channel report of each tag while the JD sorter is on.</summary>
        private IEnumerable<JObject> Notices(List<Tag> read, int ant, JObject b)
        {
            List<JObject> events = new List<JObject>();
            bool alarm = (int?)b["NxpEasAlarm"] == 1, sorter = Held("MsgAppJDSorter", "OnOff", 0) == 1;
            int gkNo = Held("MsgAppJDSorter", "GkNo", 0);
            foreach (Tag t in read.Where(t => t.Proto == "Epc"))
            {
                if (alarm && t.Eas == 1)
                {
                    events.Add(new JObject { ["event"] = "OnEncapedNxpEasAlarm", ["body"] = new JObject { ["logBaseNxpEasAlarm"] = new JObject { ["msgData"] = t.Bank[1].Skip(2).ToArray(), ["EasRT"] = 0 } } });
                }
                if (sorter)
                {
                    events.Add(new JObject { ["event"] = "OnEncapedJdChannel", ["body"] = new JObject { ["logAppJdChannel"] = new JObject { ["GkNo"] = gkNo, ["AntId"] = ant, ["Epc"] = Util.BytesToHexString(t.Epc) } } });
                }
            }
            return events;
        }

        /// <summary>Len words (0 = to the end) from word Start of a bank, as hex text and bytes, when p asks for them.</summary>
        private static void Part(JObject r, string text, string bytes, byte[] bank, JToken p)
        {
            if (p is JObject o)
            {
                int len = (int?)o["Len"] ?? 0;
                byte[] d = bank.Skip(2 * ((int?)o["Start"] ?? 0)).Take(len == 0 ? bank.Length : 2 * len).ToArray();
                r[text] = Util.BytesToHexString(d);
                if (bytes != null)
                {
                    r[bytes] = d;
                }
            }
        }

        /// <summary>Write, Lock, Destory (kill), Erase, SuperRW, MonzaQT, NXPChangeEAS on the first tag of the protocol
        /// on an enabled antenna that matches the filter (6B: whose UID is HexTid).</summary>
        private JObject Access(string op, string proto, JObject b)
        {
            byte[] uid = b["HexTid"] == null ? null : Hex((string)b["HexTid"]);
            Tag t = tags.FirstOrDefault(x => x.Proto.Equals(proto, StringComparison.OrdinalIgnoreCase) && !x.Dead && Enabled(b, x.Ant) && Connected(x.Ant) && Match(x, b["Filter"])
                && (uid == null || x.Bank[2].SequenceEqual(uid)));
            if (t == null)
            {
                return Fail(4, "No tag answered on the enabled antennas" + (b["Filter"] != null ? " matching the filter" : ""));
            }
            string hp = ((string)b["HexPassword"])?.Trim();
            uint? pwd = string.IsNullOrEmpty(hp) ? (uint?)null : Convert.ToUInt32(hp, 16);
            bool secured = pwd == t.Password(1) || op == "MsgBaseSuperRW" && (int)b["Auth"] == (t.Password(1) & 0xFFFF);
            if (op == "Destory")
            {
                if (t.Password(0) == 0)
                {
                    return Fail(5, "Kill password is zero: the tag cannot be killed");
                }
                if (pwd != t.Password(0))
                {
                    return Fail(5, "Wrong kill password");
                }
                t.Dead = true;
                return new JObject();
            }
            if (pwd != null && !secured || op == "MsgBaseSuperRW" && !secured)
            {
                return Fail(5, "Wrong access password");
            }
            string err = null;
            JObject r = new JObject();
            switch (op)
            {
                case "Write" when proto == "6b":
                    err = Write6b(t, (int)b["Start"], b["BwriteData"]?.ToObject<byte[]>() ?? Hex((string)b["HexWriteData"]));
                    break;
                case "Lock" when proto == "6b":
                    int at = (int)b["LockIndex"];
                    err = at < 8 || at >= 8 + t.Bank[3].Length ? "No user memory byte " + at : null;
                    if (err == null)
                    {
                        t.Locked6b.Add(at);
                    }
                    break;
                case "Write":
                    err = Write(t, (int)b["Area"], (int)b["Start"], b["BwriteData"]?.ToObject<byte[]>() ?? Hex((string)b["HexWriteData"]), secured);
                    break;
                case "Erase":
                    err = Write(t, (int)b["Area"], (int)b["Start"], new byte[2 * (int)b["Len"]], secured);
                    break;
                case "Lock":
                    err = Lock(t, b, secured);
                    break;
                case "MsgBaseSuperRW":
                    int w = (int)b["Start"];
                    if ((int)b["RwType"] == 1)
                    {
                        err = Write(t, 3, w, new[] { (byte)((int)b["WriteData"] >> 8), (byte)(int)b["WriteData"] }, true);
                    }
                    else if (2 * w + 2 > t.Bank[3].Length)
                    {
                        err = "Read beyond the end of the user memory";
                    }
                    else
                    {
                        r["ReadData"] = t.Bank[3][2 * w] << 8 | t.Bank[3][2 * w + 1];
                    }
                    break;
                case "MsgBaseMonzaQT":
                    if ((int)b["OptionType"] == 1)
                    {
                        t.Qt = (ushort)b["QtParam"];
                    }
                    r["QtParam"] = t.Qt;
                    break;
                case "MsgBaseNXPChangeEAS":
                    t.Eas = (byte)b["ChangeEas"];
                    break;
            }
            return err == null ? r : Fail(5, err);
        }

        /// <summary>6B memory: bytes 0-7 the UID (read only), the user memory from byte 8; a locked byte refuses writes.</summary>
        private static string Write6b(Tag t, int start, byte[] data)
        {
            if (data.Length == 0 || start < 8 || start - 8 + data.Length > t.Bank[3].Length)
            {
                return "Write outside the user memory (bytes 8.." + (7 + t.Bank[3].Length) + ")";
            }
            if (Enumerable.Range(start, data.Length).Any(t.Locked6b.Contains))
            {
                return "Byte locked";
            }
            Buffer.BlockCopy(data, 0, t.Bank[3], start - 8, data.Length);
            return null;
        }

        /// <summary>Writes words from word start of a bank, unless a lock forbids it; the EPC bank may grow.</summary>
        private static string Write(Tag t, int bank, int start, byte[] data, bool secured)
        {
            if (bank < 0 || bank > 3)
            {
                return "No memory bank " + bank;
            }
            if (data.Length == 0 || data.Length % 2 != 0)
            {
                return "Data must be whole words";
            }
            int end = 2 * start + data.Length;
            int[] fields = bank > 0 ? new[] { bank + 1 } : new[] { start < 2 ? 0 : 1, end > 4 ? 1 : 0 };
            if (fields.Any(f => t.Lock[f] == 3 || t.Lock[f] == 1 && !secured))
            {
                return "Memory locked: " + (secured ? "permanently" : "the access password is needed");
            }
            byte[] m = t.Bank[bank];
            if (end > m.Length)
            {
                if (bank != 1 || end > 68)
                {
                    return "Write beyond the end of the memory";
                }
                Array.Resize(ref m, end);
            }
            Buffer.BlockCopy(data, 0, m, 2 * start, data.Length);
            t.Bank[bank] = m;
            if (bank == 1)
            {
                t.Fix(start, data.Length / 2);
            }
            return null;
        }

        /// <summary>Area 0..4 (kill, access, EPC, TID, user) with Mode 0..3, or Area 0xFF with the LockMask/LockAction bit pairs.</summary>
        private static string Lock(Tag t, JObject b, bool secured)
        {
            if (t.Password(1) != 0 && !secured)
            {
                return "Lock needs the access password";
            }
            int[] next = (int[])t.Lock.Clone();
            int area = (int)b["Area"], mode = (int)b["Mode"], act = (int)b["LockAction"], mask = (int)b["LockMask"];
            int[] bit = { 0, 4, 6, 2, 8 };
            if (area == 0xFF)
            {
                for (int f = 0; f < 5; f++)
                {
                    int lk = (mask >> bit[f] + 1 & 1) != 0 ? act >> bit[f] + 1 & 1 : next[f] & 1;
                    int pm = (mask >> bit[f] & 1) != 0 ? act >> bit[f] & 1 : next[f] >> 1;
                    next[f] = lk | pm << 1;
                }
            }
            else if (area < 5 && mode < 4)
            {
                next[area] = mode;
            }
            else
            {
                return "Bad lock area or mode";
            }
            if (Enumerable.Range(0, 5).Any(f => t.Lock[f] >= 2 && next[f] != t.Lock[f]))
            {
                return "Memory permanently locked or unlocked";
            }
            t.Lock = next;
            return null;
        }
    }
}

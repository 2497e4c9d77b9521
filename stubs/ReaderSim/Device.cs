// Stands in for the RFID reader device: its GJB security module (SIM), its answer to the multicast search
// and its periodic MCU temperature report.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Entity;
using DrataVel.Reader.Api.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ReaderSim
{
    internal partial class Reader
    {
        private byte[] simPwd;

        /// <summary>MsgBaseEncryptSimGJB in the stand-in's own scheme: the SIM password (its MD5) is a triple DES key;
        /// a tag password is the triple DES of TID, index and mode under it; data is triple DES under the password of the TID.</summary>
        private JObject Sim(JObject b)
        {
            JToken init = b["SimInit"], change = b["SimChangePwd"], make = b["SimMakeTagPwd"], p = b["Ecrypt"] ?? b["Decrypt"];
            if (init != null)
            {
                simPwd = init["Pwd"].ToObject<byte[]>();
                return new JObject();
            }
            if (simPwd == null)
            {
                return Fail(5, "SIM not initialised");
            }
            if (change != null)
            {
                if (!change["Pwd"].ToObject<byte[]>().SequenceEqual(simPwd))
                {
                    return Fail(5, "Wrong SIM password");
                }
                simPwd = change["NewPwd"].ToObject<byte[]>();
                return new JObject();
            }
            if (make != null)
            {
                return new JObject { ["MakeTagPwdRt"] = TagPwd(make["Tid"].ToObject<byte[]>(), make["Index"]?.ToObject<byte[]>(), (byte)make["Mode"]) };
            }
            byte[] key = TagPwd(p["Tid"].ToObject<byte[]>(), null, 0), data = p["Data"].ToObject<byte[]>();
            return b["Ecrypt"] != null ? new JObject { ["EcryptRt"] = DESUtils.Des3EncodeECB(key, null, data) } : new JObject { ["DecryptRt"] = DESUtils.Des3DecodeECB(key, null, data) };
        }

        private byte[] TagPwd(byte[] tid, byte[] index, byte mode)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] d = tid.Concat(index ?? new byte[0]).Concat(new[] { mode }).ToArray();
                Array.Resize(ref d, Math.Max(16, d.Length));
                return DESUtils.Des3EncodeECB(md5.ComputeHash(simPwd), null, d).Take(16).ToArray();
            }
        }

        /// <summary>Joins the readers' group 239.255.10.10:9090 on the loopback interface and answers each "Search"
        /// there with this reader's GMulticast (listening port, serial number, MAC) as JSON.</summary>
        public void AnswerSearch(int port)
        {
            UdpClient u = GUdpMulticast.JoinGroup();
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = null;
                    if (Encoding.UTF8.GetString(u.Receive(ref from)) == "Search")
                    {
                        GMulticast me;
                        lock (gate)
                        {
                            me = new GMulticast { Name = (string)state["MsgAppGetReaderInfo"]?["Imei"], Ip = "127.0.0.1", Port = port, Mac = (string)state["MsgAppGetEthernetMac"]?["EthernetMac"] };
                        }
                        byte[] d = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(me));
                        u.Send(d, d.Length, GUdpMulticast.Group);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Every second while the ModuleTemperature log switch is on: the MCU temperature report
        /// (hundredths of a degree, near the temperature the reader holds) to every link.</summary>
        private void ReportTemperature()
        {
            while (true)
            {
                Thread.Sleep(1000);
                short t;
                lock (gate)
                {
                    if (Held("MsgBaseLogOnOff", "ModuleTemperature", 0) != 1)
                    {
                        continue;
                    }
                    t = (short)(Held("MsgAppGetTemperatureControl", "Temperature", 3500) + rnd.Next(-30, 31));
                }
                JObject body = new JObject { ["logBaseMcuTemperature"] = new JObject { ["Temperature"] = t, ["msgData"] = new[] { (byte)(t >> 8), (byte)t } } };
                lock (Sessions)
                {
                    Sessions.ForEach(s => s.Event("OnEncapedMcuTemperature", body));
                }
            }
        }
    }
}

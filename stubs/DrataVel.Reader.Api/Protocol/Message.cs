// Stands in for the reader SDK's message base class, its Gx enums and its Param/LogBase data classes.
using System;
using System.Text;

namespace DrataVel.Reader.Api.Protocol.Gx
{
    /// <summary>Base of every reader message; the reply fills RtCode, RtMsg and the message's outputs.</summary>
    [Serializable]
    public abstract class Message
    {
        /// <summary>Initial size of a link's receive buffer.</summary>
        public static int BUFFER_SIZE { get; set; } = 1024;

        [NonSerialized] private byte[] packed;

        public byte RtCode { get; set; }
        public string RtMsg { get; set; }

        /// <summary>Encodes the message as it goes on the wire (id 0).</summary>
        public void pack()
        {
            packed = Encoding.UTF8.GetBytes(DAL.Wire.Frame(0, this));
        }

        public byte[] toBytes()
        {
            if (packed == null)
            {
                pack();
            }
            return packed;
        }
    }

    public enum eFrequencyRange { CHN, CHN2, CHN3, FCC, ETSI, KOR, KOR2, JP, JP2, JP3, NZ, TW, HK, WRHT, THAI }

    public enum eParamFilterArea { EPC = 1, TID = 2, EPC_AREA = EPC }

    public enum eEpcWriteArea { Reserved, EPC, TID, User }

    [Serializable] public class ParamEpcFilter { public byte Area { get; set; } public ushort BitStart { get; set; } public byte BitLength { get; set; } public byte[] BData { get; set; } public string HexData { get; set; } }
    [Serializable] public class ParamEpcFilterPre { public byte Area { get; set; } public ushort BitStart { get; set; } public byte BitLength { get; set; } public byte[] BData { get; set; } public string HexData { get; set; } public byte Target { get; set; } public byte Action { get; set; } }
    [Serializable] public class ParamEpcReadTid { public byte Mode { get; set; } public byte Len { get; set; } }
    [Serializable] public class ParamEpcReadUserdata { public ushort Start { get; set; } public byte Len { get; set; } }
    [Serializable] public class ParamEpcReadReserved { public ushort Start { get; set; } public byte Len { get; set; } }
    [Serializable] public class ParamEpcBlock { public ushort Start { get; set; } public byte Len { get; set; } }
    [Serializable] public class ParamEasAction { public byte Gpo1 { get; set; } = 255; public byte Gpo2 { get; set; } = 255; public byte Gpo3 { get; set; } = 255; public byte Gpo4 { get; set; } = 255; public ushort KeepTime { get; set; } }
    [Serializable] public class ParamEasCusAction { public byte GpoIndex { get; set; } public byte Mode { get; set; } public ushort KeepTime { get; set; } }
    [Serializable] public class ParamEasCusMatch { public byte Area { get; set; } public byte OrAnd { get; set; } public ushort MatchStart { get; set; } public byte MatchLen { get; set; } public string SMatchData { get; set; } public byte[] BMatchData { get; set; } }
    [Serializable] public class ParamGJBSimInit { public byte[] Pwd { get; set; } }
    [Serializable] public class ParamGJBSimChangePwd { public byte[] Pwd { get; set; } public byte[] NewPwd { get; set; } }
    [Serializable] public class ParamGJBSimMakeTagPwd { public byte[] Tid { get; set; } public byte[] Index { get; set; } public byte Mode { get; set; } }
    [Serializable] public class ParamGJBSimEcrypt { public byte[] Tid { get; set; } public byte[] Data { get; set; } }
    [Serializable] public class ParamGJBSimDecrypt { public byte[] Tid { get; set; } public byte[] Data { get; set; } }

    // Tag and state records the reader reports (Result 0 = read ok; msgData = the raw report).
    public class LogBaseEpcInfo
    {
        public byte Result { get; set; }
        public byte[] msgData { get; set; }
        public string Epc { get; set; }
        public byte[] BEpc { get; set; }
        public string Tid { get; set; }
        public string Userdata { get; set; }
        public byte[] BUser { get; set; }
        public string Reserved { get; set; }
        public byte[] BRes { get; set; }
        public string EpcBlock { get; set; }
        public byte[] BEpcBlock { get; set; }
        public byte AntId { get; set; }
        public byte ChildAntId { get; set; }
        public byte Rssi { get; set; }
        public short RssiDBm { get; set; }
        public ushort EpcCrc { get; set; }
        public uint FrequencyPoint { get; set; }
        public short Phase { get; set; }
        public string StrUtc { get; set; }
        public byte DesktopLabelstate { get; set; }
        /// <summary>65535 = not reported.</summary>
        public ushort CtesiusLTU27 { get; set; } = 65535;
        /// <summary>32767 = not reported.</summary>
        public short CtesiusLTU31 { get; set; } = 32767;
        public byte[] Epc_2v2_challenge { get; set; }
        public byte[] Epc_2v2_tag_response { get; set; }
        public string SEpc_2v2_challenge { get; set; }
        public string SEpc_2v2_tag_response { get; set; }
    }

    public class LogBaseEpcGroupReport
    {
        public byte Result { get; set; }
        public byte[] msgData { get; set; }
        public string Epc { get; set; }
        public byte[] BEpc { get; set; }
        public string Tid { get; set; }
        public string Userdata { get; set; }
        public byte[] BUser { get; set; }
        public string Reserved { get; set; }
        public byte[] BRes { get; set; }
        public byte Rssi { get; set; }
        public uint TagReadCountByCycle { get; set; }
        public uint Ant1 { get; set; } public uint Ant2 { get; set; } public uint Ant3 { get; set; } public uint Ant4 { get; set; }
        public uint Ant5 { get; set; } public uint Ant6 { get; set; } public uint Ant7 { get; set; } public uint Ant8 { get; set; }
        public uint Ant9 { get; set; } public uint Ant10 { get; set; } public uint Ant11 { get; set; } public uint Ant12 { get; set; }
        public uint Ant13 { get; set; } public uint Ant14 { get; set; } public uint Ant15 { get; set; } public uint Ant16 { get; set; }
    }

    public class LogBase6bInfo { public byte Result { get; set; } public byte[] msgData { get; set; } public string Tid { get; set; } public string Userdata { get; set; } public byte[] BUser { get; set; } public byte AntId { get; set; } public byte Rssi { get; set; } }
    public class LogBaseGbInfo { public byte Result { get; set; } public byte[] msgData { get; set; } public string Epc { get; set; } public byte[] BEpc { get; set; } public string Tid { get; set; } public string Userdata { get; set; } public byte[] BUser { get; set; } public string EpcBlock { get; set; } public byte AntId { get; set; } public byte Rssi { get; set; } public uint FrequencyPoint { get; set; } public short Phase { get; set; } }
    public class LogBaseGJbInfo { public byte Result { get; set; } public byte[] msgData { get; set; } public string Epc { get; set; } public byte[] BEpc { get; set; } public string Tid { get; set; } public string Userdata { get; set; } public byte[] BUser { get; set; } public string EpcBlock { get; set; } public byte AntId { get; set; } public byte Rssi { get; set; } public uint FrequencyPoint { get; set; } public short Phase { get; set; } }
    public class LogBaseTlInfo { public byte Result { get; set; } public byte[] msgData { get; set; } public string Epc { get; set; } public byte[] BEpc { get; set; } public string ViewData { get; set; } public byte AntId { get; set; } public byte Rssi { get; set; } public uint FrequencyPoint { get; set; } public short Phase { get; set; } }
    public class LogBase6dInfo { public byte Result { get; set; } public byte[] msgData { get; set; } public string Epc { get; set; } public byte[] BEpc { get; set; } public byte AntId { get; set; } public byte Rssi { get; set; } public uint FrequencyPoint { get; set; } public short Phase { get; set; } }
    public class LogBaseGbAuth { public byte AntId { get; set; } public byte[] AuthParam { get; set; } public byte[] TagSecId { get; set; } public byte[] Randeom { get; set; } public byte[] Token2 { get; set; } public byte[] DataEncry { get; set; } public byte[] Tid { get; set; } public byte[] Rt32 { get; set; } }
    public class LogBaseAntChange { public byte AntId { get; set; } }
    /// <summary>AntStatus 0 = connected, 1 = disconnected.</summary>
    public class LogBaseAntStatus { public byte AntId { get; set; } public byte AntStatus { get; set; } }
    /// <summary>Temperature in hundredths of a degree.</summary>
    public class LogBaseMcuTemperature { public short Temperature { get; set; } public byte[] msgData { get; set; } }
    /// <summary>An NXP EAS alarm: the raw report and its result.</summary>
    public class LogBaseNxpEasAlarm { public byte[] msgData { get; set; } public byte EasRT { get; set; } }
    public class LogBaseGpi { public byte GpiPort { get; set; } public byte Level { get; set; } public DateTime TriggerTime { get; set; } }
    public class LogBaseGpiAll { public uint GpiAllState { get; set; } }
    public class LogAppIoKey { public byte KeyCode { get; set; } public byte KeyValue { get; set; } }
    public class LogAppNTransport { public byte Index { get; set; } public byte[] TransportData { get; set; } }
    public class LogAppHttpUpgradeOver { public byte UpResult { get; set; } }
}

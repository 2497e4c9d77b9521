// Stands in for the reader SDK's connection enums, event delegates and event payloads (EncapedLog*).
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Api.DAL
{
    /// <summary>Link kinds; the values are the rows of the connect dialog (serial, RS485, TCP, USB HID).</summary>
    public enum eConnectType
    {
        RS232 = 0, Serial = 0,
        RS485 = 1,
        NET = 2, TcpClient = 2, TCP = 2, Socket = 2,
        DCUSB = 3, Usb = 3
    }

    public enum eConnectionAttemptEventStatusType { Success, Failure, Timeout }

    /// <summary>Tag text encoding; the app casts its menu tags to it.</summary>
    public enum eEncoding : byte { }

    public delegate void delegateEncapedTagEpcLog(EncapedLogBaseEpcInfo msg);
    public delegate void delegateEncapedTagEpcOver(EncapedLogBaseEpcOver msg);
    public delegate void delegateEncapedTagEpcGroupReport(EncapedLogBaseEpcGroupReport msg);
    public delegate void delegateEncapedTag6bLog(EncapedLogBase6bInfo msg);
    public delegate void delegateEncapedTag6bOver(EncapedLogBase6bOver msg);
    public delegate void delegateEncapedTagGbLog(EncapedLogBaseGbInfo msg);
    public delegate void delegateEncapedTagGbOver(EncapedLogBaseGbOver msg);
    public delegate void delegateEncapedTagGbAuth(EncapedLogBaseGbAuth msg);
    public delegate void delegateEncapedTagGJbLog(EncapedLogBaseGJbInfo msg);
    public delegate void delegateEncapedTagGJbOver(EncapedLogBaseGJbOver msg);
    public delegate void delegateEncapedTagTlLog(EncapedLogBaseTlInfo msg);
    public delegate void delegateEncapedTagTlOver(EncapedLogBaseTlOver msg);
    public delegate void delegateEncapedTag6dLog(EncapedLogBase6dInfo msg);
    public delegate void delegateEncapedTag6dOver(EncapedLogBase6dOver msg);
    public delegate void delegateEncapedAntChange(EncapedLogBaseAntChange msg);
    public delegate void delegateEncapedAntStatus(EncapedLogBaseAntStatus msg);
    public delegate void delegateEncapedMcuTemperature(EncapedLogBaseMcuTemperature msg);
    public delegate void delegateEncapedNxpEasAlarm(EncapedLogBaseNxpEasAlarm msg);
    public delegate void delegateEncapedGpiStart(EncapedLogBaseGpiStart msg);
    public delegate void delegateEncapedGpiOver(EncapedLogBaseGpiOver msg);
    public delegate void delegateEncapedGpiAll(EncapedLogBaseGpiAll msg);
    public delegate void delegateEncapedIoKey(EncapedLogIoKey msg);
    public delegate void delegateEncapedNTransport(EncapedLogNTransport msg);
    public delegate void delegateEncapedJdChannel(EncapedLogJdChannel msg);
    public delegate void delegateEncapedHttpUpgradeOver(EncapedLogHttpUpgradeOver msg);
    public delegate void delegateEncapedCacheOver(string readerName);
    public delegate void delegateTcpDisconnected(string readerName);
    public delegate void delegateUsbHidRemoved(string readerName);
    public delegate void delegateGClientConnected(GClient client);

    // Payloads: "reader" is the name of the link (GClient.Name) the report came in on.
    public class EncapedLogBaseEpcInfo { public string reader; public LogBaseEpcInfo logBaseEpcInfo; }
    public class EncapedLogBaseEpcOver { public string reader; }
    public class EncapedLogBaseEpcGroupReport { public string reader; public LogBaseEpcGroupReport logBaseEpcGroupReport; }
    public class EncapedLogBase6bInfo { public string reader; public LogBase6bInfo logBase6bInfo; }
    public class EncapedLogBase6bOver { public string reader; }
    public class EncapedLogBaseGbInfo { public string reader; public LogBaseGbInfo logBaseGbInfo; }
    public class EncapedLogBaseGbOver { public string reader; }
    public class EncapedLogBaseGbAuth { public string reader; public LogBaseGbAuth logBaseGbAuth; }
    public class EncapedLogBaseGJbInfo { public string reader; public LogBaseGJbInfo logBaseGJbInfo; }
    public class EncapedLogBaseGJbOver { public string reader; }
    public class EncapedLogBaseTlInfo { public string reader; public LogBaseTlInfo logBaseTlInfo; }
    public class EncapedLogBaseTlOver { public string reader; }
    public class EncapedLogBase6dInfo { public string reader; public LogBase6dInfo logBase6dInfo; }
    public class EncapedLogBase6dOver { public string reader; }
    public class EncapedLogBaseAntChange { public string reader; public LogBaseAntChange logBaseAntChange; }
    public class EncapedLogBaseAntStatus { public string reader; public LogBaseAntStatus logBaseAntStatus; }
    public class EncapedLogBaseMcuTemperature { public string reader; public LogBaseMcuTemperature logBaseMcuTemperature; }
    public class EncapedLogBaseNxpEasAlarm { public string reader; public LogBaseNxpEasAlarm logBaseNxpEasAlarm; }
    public class EncapedLogBaseGpiStart { public string reader; public LogBaseGpi logBaseGpiStart; }
    public class EncapedLogBaseGpiOver { public string reader; public LogBaseGpi logBaseGpiOver; }
    public class EncapedLogBaseGpiAll { public string reader; public LogBaseGpiAll logBaseGpiAll; }
    public class EncapedLogIoKey { public string reader; public LogAppIoKey logAppIoKey; }
    public class EncapedLogNTransport { public string reader; public LogAppNTransport logAppNTransport; }
    /// <summary>The channel report is passed on as the JSON the reader sent.</summary>
    public class EncapedLogJdChannel { public string reader; public object logAppJdChannel; }
    public class EncapedLogHttpUpgradeOver { public string reader; public LogAppHttpUpgradeOver logAppHttpUpgradeOver; }
}

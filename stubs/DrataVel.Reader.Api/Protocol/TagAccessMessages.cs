// Stands in for the reader SDK's GB, GJB and 6B tag-access messages and its pass-through message,
// which only the tag option, write and pass-through dialogs send (written from those callers). A GB
// write has the EPC write's shape, and each GJB message its GB twin's; the wire names the concrete type.
using System;

namespace DrataVel.Reader.Api.Protocol.Gx
{
    [Serializable] public class MsgBaseWriteGb : MsgBaseWriteEpc { }
    [Serializable] public class MsgBaseWriteGJb : MsgBaseWriteGb { }
    [Serializable] public class MsgBaseEraseGb : Message { public uint AntennaEnable { get; set; } public byte Area { get; set; } public ParamEpcFilter Filter { get; set; } public string HexPassword { get; set; } public ushort Len { get; set; } public ushort Start { get; set; } }
    [Serializable] public class MsgBaseEraseGJb : MsgBaseEraseGb { }
    [Serializable] public class MsgBaseLockGb : Message { public uint AntennaEnable { get; set; } public byte Area { get; set; } public ParamEpcFilter Filter { get; set; } public string HexPassword { get; set; } public ushort LockAction { get; set; } public ushort LockMask { get; set; } public byte Mode { get; set; } }
    [Serializable] public class MsgBaseLockGJb : MsgBaseLockGb { }
    [Serializable] public class MsgBaseDestoryGb : Message { public uint AntennaEnable { get; set; } public ParamEpcFilter Filter { get; set; } public string HexPassword { get; set; } }
    [Serializable] public class MsgBaseDestoryGJb : MsgBaseDestoryGb { }
    [Serializable] public class MsgBaseWrite6b : Message { public uint AntennaEnable { get; set; } public byte[] BwriteData { get; set; } public string HexTid { get; set; } public string HexWriteData { get; set; } public byte Start { get; set; } }
    [Serializable] public class MsgBaseLock6b : Message { public uint AntennaEnable { get; set; } public string HexTid { get; set; } public byte LockIndex { get; set; } }
    [Serializable] public class MsgAppNTransport : Message { public byte Index { get; set; } public byte[] TransportData { get; set; } }
}

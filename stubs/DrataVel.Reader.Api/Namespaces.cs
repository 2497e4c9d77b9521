// Stands in for SDK namespaces the app imports: GMulticast, plus one marker type where nothing else is used.
namespace DrataVel.Reader.Api.Entity
{
    /// <summary>A reader found by multicast discovery: its name, address, port and MAC.</summary>
    public class GMulticast
    {
        public string Name { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string Mac { get; set; }
    }
}

namespace DrataVel.Reader.Api.Command { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.UdpTool { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Protocol.Gx.proType_300 { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Protocol.Gx.Exceptions { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Protocol.GxHub { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Protocol.Gen2 { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Enumration { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Enumerations { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Enum { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.DAL.TransData { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.FunctionalTools { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Utility { internal sealed class NsMarker { } }
namespace DrataVel.Reader.Api.Global { internal sealed class NsMarker { } }

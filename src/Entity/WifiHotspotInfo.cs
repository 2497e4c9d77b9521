/*
 * Holds one Wi-Fi access point's details as settable properties; the constructor sets NetworkId
 * and Status to -1 instead of the default 0.
 */
using System;

namespace DrataVel.Reader.Demo.Entity
{
    [Serializable]
    public class WifiHotspotInfo
    {
        public string SSID { get; set; }

        public string BSSID { get; set; }

        public string Capabilities { get; set; }

        public int Level { get; set; }

        public int Frequency { get; set; }

        public int NetworkId { get; set; }

        public int Status { get; set; }

        public WifiHotspotInfo()
        {
            NetworkId = -1;
            Status = -1;
        }
    }
}

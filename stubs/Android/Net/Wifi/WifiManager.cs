// Stand-in for Android.Net.Wifi.WifiManager and WifiInfo: Wi-Fi on or off and the network it is
// on, with the SSID in quotes as Android gives it.
using Android.Host;

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        public bool IsWifiEnabled { get { return Device.WifiEnabled; } }

        public WifiInfo ConnectionInfo
        {
            get { return Device.Network == NetworkKind.Wifi ? new WifiInfo("\"" + Device.Ssid + "\"", 72) : new WifiInfo("<unknown ssid>", -1); }
        }
    }

    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo(string ssid, int linkSpeed)
        {
            SSID = ssid;
            LinkSpeed = linkSpeed;
        }

        public string SSID { get; }

        /// <summary>Mbps, as Android gives it (-1 when not on Wi-Fi).</summary>
        internal int LinkSpeed { get; }
    }
}

// Stand-in for Android.Net.ConnectivityManager and NetworkInfo: the device's active network
// (none, Wi-Fi or mobile), described as an Android phone on that network describes it.
using Android.Host;

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>The network in use now; null when the device is offline.</summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                if (!Device.IsCurrentWork) return null;  // work of an app ended by a Reset: a killed app reaches no network
                switch (Device.Network)
                {
                    case NetworkKind.Wifi: return new NetworkInfo(ConnectivityType.Wifi, "WIFI", 0, "", "\"" + Device.Ssid + "\"");
                    case NetworkKind.Mobile: return new NetworkInfo(ConnectivityType.Mobile, "MOBILE", 13, "LTE", "internet");
                    default: return null;
                }
            }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type, string typeName, int subtype, string subtypeName, string extraInfo)
        {
            Type = type;
            TypeName = typeName;
            Subtype = subtype;
            SubtypeName = subtypeName;
            ExtraInfo = extraInfo;
        }

        public bool IsConnected { get { return true; } }
        public ConnectivityType Type { get; }
        public string TypeName { get; }
        public int Subtype { get; }
        public string SubtypeName { get; }
        public string ExtraInfo { get; }
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }
}

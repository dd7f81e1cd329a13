// Stand-in for the phone itself: the device state that Android's services answer from
// (network, location, GPS, permissions) and the record of what the app did outside itself
// (intents to other apps, notifications, sounds, analytics). Set from the console and from tests.
using System;
using System.Collections.Generic;

namespace Android.Host
{
    public enum NetworkKind { None, Wifi, Mobile }

    public static partial class Device
    {
        static NetworkKind network = NetworkKind.Wifi;
        static string ssid = "BranchWiFi";

        public static NetworkKind Network { get { return network; } }
        public static string Ssid { get { return ssid; } }
        public static bool WifiEnabled { get; set; } = true;

        public static double Latitude { get; private set; } = 40.7128;
        public static double Longitude { get; private set; } = -74.006;
        public static float Accuracy { get; private set; } = 10;
        public static bool GpsOn { get; set; } = true;
        public static bool PermissionsGranted { get; set; } = true;

        /// <summary>Raised after the network changed.</summary>
        public static event Action NetworkChanged;
        /// <summary>Raised after the location changed.</summary>
        public static event Action LocationChanged;

        public static void SetNetwork(NetworkKind kind, string wifiSsid = null)
        {
            network = kind;
            if (wifiSsid != null) ssid = wifiSsid;
            NetworkChanged?.Invoke();
        }

        public static void SetLocation(double latitude, double longitude, float accuracy)
        {
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
            LocationChanged?.Invoke();
        }

        static readonly List<string> recorded = new List<string>();

        /// <summary>Records something the app did outside itself (an intent, a notification...).</summary>
        public static void Record(string what)
        {
            lock (recorded) recorded.Add(what);
        }

        /// <summary>Everything recorded since the last call, and clears it.</summary>
        public static List<string> TakeRecorded()
        {
            lock (recorded)
            {
                var copy = new List<string>(recorded);
                recorded.Clear();
                return copy;
            }
        }
    }
}

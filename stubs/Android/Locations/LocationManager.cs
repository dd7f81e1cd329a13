// Stand-in for Android.Locations.LocationManager: the location providers are on while the device's GPS is on.
using Android.Host;

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        public bool IsProviderEnabled(string provider) { return Device.GpsOn; }
    }
}

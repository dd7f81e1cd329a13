// Stand-in for the requests and results of Android.Gms.Location (Google Play services' location API).
namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        internal long Interval = 3600000;

        public LocationRequest SetInterval(long millis)
        {
            Interval = millis;
            return this;
        }

        /// <summary>
        /// SetFastestInterval and SetPriority discard their argument in this stub, whereas Android
        /// stores both on the request.
        /// </summary>
        public LocationRequest SetFastestInterval(long millis) { return this; }

        public LocationRequest SetPriority(int priority) { return this; }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        LocationSettingsRequest() { }

        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request) { return this; }

            public LocationSettingsRequest Build() { return new LocationSettingsRequest(); }
        }
    }

    public static class LocationSettingsStatusCodes
    {
        public const int SettingsChangeUnavailable = 8502;
    }

    public class LocationCallback : Java.Lang.Object
    {
        public virtual void OnLocationResult(LocationResult result) { }
    }

    public class LocationResult : Java.Lang.Object
    {
        internal LocationResult(Android.Locations.Location lastLocation) { LastLocation = lastLocation; }

        public Android.Locations.Location LastLocation { get; }
    }
}

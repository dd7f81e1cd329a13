// Stand-in for Android.Gms.Location's clients (Google Play services' fused location provider and
// settings check), answering from the device: while a callback is registered it gets the device's
// location at once, then at the requested interval and whenever the location changes, on the UI
// thread, as long as GPS is on; it stops when removed or when its activity has finished.
using System.Collections.Generic;
using Android.App;
using Android.Gms.Common.Apis;
using Android.Host;
using Android.OS;
using Android.Gms.Tasks;

namespace Android.Gms.Location
{
    public static class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Activity activity)
        {
            return new FusedLocationProviderClient(activity);
        }

        public static SettingsClient GetSettingsClient(Activity activity) { return new SettingsClient(); }
    }

    public class SettingsClient : Java.Lang.Object
    {
        internal SettingsClient() { }

        /// <summary>Succeeds while the device's GPS is on; fails with a resolvable ResolutionRequired otherwise.</summary>
        public Task CheckLocationSettings(LocationSettingsRequest request)
        {
            // The request is ignored here, and the task is already complete; Android checks the
            // settings that the request needs and completes later.
            return Device.GpsOn ? new Task(null, null)
                : new Task(null, new ResolvableApiException(CommonStatusCodes.ResolutionRequired, "Location settings are off."));
        }
    }

    public class FusedLocationProviderClient : Java.Lang.Object
    {
        static readonly Dictionary<LocationCallback, Updates> registered = new Dictionary<LocationCallback, Updates>();

        readonly Activity activity;

        internal FusedLocationProviderClient(Activity activity) { this.activity = activity; }

        /// <summary>
        /// The looper is ignored in this stub, and results always come through Device.Post, while
        /// Android delivers them on the given looper's thread.
        /// </summary>
        public Task RequestLocationUpdates(LocationRequest request, LocationCallback callback, Looper looper)
        {
            lock (registered)
            {
                Updates old;
                if (registered.TryGetValue(callback, out old)) old.Stop();
                registered[callback] = new Updates(activity, request, callback);
            }
            return new Task(null, null);
        }

        public Task RemoveLocationUpdates(LocationCallback callback)
        {
            lock (registered)
            {
                Updates old;
                if (registered.TryGetValue(callback, out old))
                {
                    old.Stop();
                    registered.Remove(callback);
                }
            }
            return new Task(null, null);
        }

        class Updates
        {
            readonly Activity activity;
            readonly LocationCallback callback;
            readonly System.Threading.Timer timer;
            volatile bool stopped;

            public Updates(Activity activity, LocationRequest request, LocationCallback callback)
            {
                this.activity = activity;
                this.callback = callback;
                Device.LocationChanged += Deliver;
                timer = new System.Threading.Timer(_ => Deliver(), null, 0, request.Interval);
            }

            void Deliver()
            {
                Device.Post(() =>
                {
                    if (stopped) return;
                    if (activity.IsFinished)
                    {
                        Updates current;
                        lock (registered)
                            if (registered.TryGetValue(callback, out current) && current == this) registered.Remove(callback);
                        Stop();
                        return;
                    }
                    if (Device.GpsOn)
                        callback.OnLocationResult(new LocationResult(new Android.Locations.Location("fused", Device.Latitude, Device.Longitude, Device.Accuracy)));
                });
            }

            public void Stop()
            {
                stopped = true;
                timer.Dispose();
                Device.LocationChanged -= Deliver;
            }
        }
    }
}

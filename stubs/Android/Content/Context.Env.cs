// Stand-in for Android.Content.Context, the device side: system services answering from the
// device, the package (read from the app's manifest), resources and the content resolver.
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Net;
using Android.Net.Wifi;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        /// <summary>
        /// One manager per service name serves every Context here, so an activity and the
        /// application context get the same object; Android keeps most managers per context, so
        /// they get different ones.
        /// </summary>
        static readonly ConnectivityManager connectivity = new ConnectivityManager();
        static readonly WifiManager wifi = new WifiManager();
        static readonly LocationManager location = new LocationManager();
        static readonly InputMethodManager inputMethod = new InputMethodManager();
        static readonly NotificationManager notification = new NotificationManager();

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return connectivity;
                case WifiService: return wifi;
                case LocationService: return location;
                case InputMethodService: return inputMethod;
                case NotificationService: return notification;
                default: return null;
            }
        }

        public PackageManager PackageManager { get { return new PackageManager(this); } }

        public string PackageName { get { return PackageManager.App.PackageName; } }

        public Resources Resources { get { return Resources.Device; } }

        public ContentResolver ContentResolver { get { return ContentResolver.Device; } }
    }
}

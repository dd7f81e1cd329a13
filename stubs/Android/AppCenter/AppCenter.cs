// Stand-in for Microsoft.AppCenter (an analytics and crash service): what the app would send is
// printed on the console and recorded on the device; nothing is sent.
using System;
using Android.Host;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Report("started with " + string.Join(", ", Array.ConvertAll(services, s => s.Name)));
        }

        public static void SetUserId(string userId) { Report("user " + userId); }

        internal static void Report(string what)
        {
            Console.WriteLine("AppCenter: " + what);
            Device.Record("AppCenter: " + what);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static System.Threading.Tasks.Task SetEnabledAsync(bool enabled)
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public static void TrackEvent(string name) { AppCenter.Report("event " + name); }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes { }
}

// Stand-in for Android.Support.V4.Content.ContextCompat: permissions as the device's stand.
using Android.Content;
using Android.Content.PM;
using Android.Host;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            // Every permission gets one answer here; Android checks each one.
            return Device.PermissionsGranted ? Permission.Granted : Permission.Denied;
        }
    }
}

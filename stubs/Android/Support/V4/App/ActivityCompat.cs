// Stand-in for Android.Support.V4.App.ActivityCompat: the permission request, answered as the
// device's permissions stand, in the activity's OnRequestPermissionsResult on the UI thread.
using System;
using Android.App;
using Android.Content.PM;
using Android.Host;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) { return false; }

        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = Array.ConvertAll(permissions, p => Device.PermissionsGranted ? Permission.Granted : Permission.Denied);
            Device.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}

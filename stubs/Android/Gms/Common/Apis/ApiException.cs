// Stand-in for Android.Gms.Common.Apis: the failures of Google Play services' calls. Resolving the
// location-settings failure opens the settings screen (recorded); the user leaves it without a change.
using Android.App;
using Android.Host;

namespace Android.Gms.Common.Apis
{
    public class ApiException : Java.Lang.Exception
    {
        internal ApiException(int statusCode, string message) : base(statusCode + ": " + message)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }

    public class ResolvableApiException : ApiException
    {
        internal ResolvableApiException(int statusCode, string message) : base(statusCode, message) { }

        public void StartResolutionForResult(Activity activity, int requestCode)
        {
            Device.Record("settings: location");
            activity.DeliverResult(requestCode, Result.Canceled, null);
        }
    }

    public static class CommonStatusCodes
    {
        public const int ResolutionRequired = 6;
    }
}

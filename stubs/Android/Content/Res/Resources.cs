// Stand-in for Android.Content.Res.Resources: the stand-in phone's display.
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Device = new Resources();

        public DisplayMetrics DisplayMetrics { get { return new DisplayMetrics(); } }
    }
}

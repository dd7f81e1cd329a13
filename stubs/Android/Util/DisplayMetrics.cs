// Stand-in for Android.Util.DisplayMetrics: the size of the stand-in phone's screen.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Fixed here; Android reports the real screen's size.
        /// </summary>
        public int WidthPixels { get { return 1080; } }
        public int HeightPixels { get { return 1920; } }
    }
}

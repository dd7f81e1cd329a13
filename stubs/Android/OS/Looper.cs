// Stand-in for Android.OS.Looper: the device's one UI thread loop (see Android.Host.Device).
namespace Android.OS
{
    public class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();

        Looper() { }

        /// <summary>
        /// Always the main loop here; Android gives null on a thread without a looper.
        /// </summary>
        public static Looper MyLooper() { return main; }
    }
}

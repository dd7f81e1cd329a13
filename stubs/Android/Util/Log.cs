// Stand-in for Android.Util.Log (logcat): kept quiet.
namespace Android.Util
{
    public static class Log
    {
        public static int Info(string tag, string msg) { return 0; }
        public static int Debug(string tag, string msg) { return 0; }
        public static int Error(string tag, string msg) { return 0; }
    }
}

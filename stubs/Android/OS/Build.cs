// Stand-in for Android.OS.Build: what the stand-in phone says it is.
namespace Android.OS
{
    public static class Build
    {
        public static string Model { get { return "RALNONO stand-in"; } }

        public static class VERSION
        {
            public static string Sdk { get { return ((int)SdkInt).ToString(); } }
            public static string Release { get { return "9"; } }
            /// <summary>
            /// Always P (28) here; Android reports the running device's level.
            /// </summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.P; } }
        }
    }

    public enum BuildVersionCodes { P = 28 }
}

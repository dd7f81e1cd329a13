// Stand-in for the Android.Content.PM enums: activity attributes and permission states.
using System;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleInstance = 3 }

    public enum Permission { Denied = -1, Granted = 0 }
}

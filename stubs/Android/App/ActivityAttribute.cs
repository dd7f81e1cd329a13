// Stand-in for Android.App.ActivityAttribute: the manifest entry of an activity; the device reads
// MainLauncher (the launcher's activity), LaunchMode (SingleTop) and Label.
using System;
using Android.Content.PM;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
    }
}

// Stand-in for Plugin.CurrentActivity: the device host itself knows the current activity, so Init does nothing.
using System;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        static readonly Lazy<ICurrentActivity> current = new Lazy<ICurrentActivity>(() => new CurrentActivity());

        public static ICurrentActivity Current { get { return current.Value; } }

        class CurrentActivity : ICurrentActivity
        {
            /// <summary>
            /// Keeps nothing here, unlike the plugin's Init, which records the activity.
            /// </summary>
            public void Init(Activity activity, Bundle bundle) { }
        }
    }

    public interface ICurrentActivity
    {
        void Init(Activity activity, Bundle bundle);
    }
}

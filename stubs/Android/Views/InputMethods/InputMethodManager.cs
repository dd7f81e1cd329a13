// Stand-in for Android.Views.InputMethods: the soft keyboard, which the stand-in does not have (no-ops).
using System;
using Android.OS;
using Android.Views;

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool ShowSoftInput(View view, ShowFlags flags) { return true; }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { return true; }
    }

    [Flags]
    public enum ShowFlags { Forced = 2 }

    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }
}

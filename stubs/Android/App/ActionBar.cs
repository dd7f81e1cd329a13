// Stand-in for Android.App.ActionBar: the title bar, which the app only hides (nothing is drawn).
namespace Android.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }

        public void Hide() { }
    }
}

// Stand-in for Android.App.Fragment: only subclassed by an unused file of the app.
using Android.OS;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        /// <summary>
        /// The body is empty here. Android's OnCreate restores the fragment's saved child state.
        /// </summary>
        public virtual void OnCreate(Bundle savedInstanceState) { }
    }
}

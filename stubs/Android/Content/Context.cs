// Stand-in for Android.Content.Context, the UI side: starting activities, shared preferences,
// app strings and the application context. The device side (system services, package,
// resources) is in Context.Env.cs.
using Android.App;
using Android.Host;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public Context ApplicationContext { get { return Application.Context; } }

        public virtual void StartActivity(Intent intent) { Device.StartActivity(this, intent, -1); }

        /// <summary>
        /// The mode is ignored here, unlike Android, which checks it.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var activity = this as Activity;
            return activity != null && !Device.IsCurrent(activity) ? SharedPreferences.Ended(name) : SharedPreferences.Get(name);
        }

        public string GetString(int resId) { return AppResources.String(resId); }
    }
}

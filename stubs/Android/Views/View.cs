// Stand-in for Android.Views.View: a plain object keeping what the app sets (nothing is drawn).
// The device raises Click when the driver taps a visible, enabled, clickable view.
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        EventHandler click;
        Drawable background;

        public View(Context context) { Context = context; }

        public Context Context { get; }

        /// <summary>The resource id (0 if none) and its name in the layout, if any.</summary>
        internal int Id;
        internal string IdName;
        internal ViewGroup Parent;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public Drawable Background { get { lock (this) return background ?? (background = new Drawable()); } }

        public IBinder WindowToken { get; } = new WindowBinder();

        /// <summary>Subscribing makes the view clickable, as setting a click listener does on Android.</summary>
        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        internal void PerformClick() { click?.Invoke(this, EventArgs.Empty); }

        public bool RequestFocus()
        {
            var activity = Context as Activity;
            if (activity != null) activity.CurrentFocus = this;
            return true;
        }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        internal virtual View FindViewById(int id) { return id == Id ? this : null; }

        public void SetPadding(int left, int top, int right, int bottom) { }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        class WindowBinder : IBinder { }
    }
}

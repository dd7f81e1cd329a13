// Stand-in for Android.App.Activity: a screen of the app. The device (Android.Host.Device) creates
// it from an Intent, runs its lifecycle on the UI thread and keeps the back stack.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        ViewGroup content;

        public Intent Intent { get; internal set; }

        public ActionBar ActionBar { get; } = new ActionBar();

        public View CurrentFocus { get; internal set; }

        public bool IsTaskRoot { get { return Device.IsTaskRoot(this); } }

        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }

        /// <summary>The root of the activity's views (Android.Resource.Id.Content).</summary>
        internal ViewGroup Content
        {
            get
            {
                lock (this)
                    return content ?? (content = new ViewGroup(this) { Id = Android.Resource.Id.Content });
            }
        }

        // Kept by the device: who started this activity for a result, the result, and the state.
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed, Destroyed;
        internal int Generation;

        /// <summary>True once Finish was called.</summary>
        internal bool IsFinished { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }

        public virtual void OnBackPressed() { Finish(); }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnTrimMemory(TrimMemory level) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }

        internal void Create() { OnCreate(null); }
        internal void Resume() { Resumed = true; OnResume(); }
        internal void Pause() { Resumed = false; OnPause(); }
        internal void Destroy() { Destroyed = true; OnDestroy(); }

        /// <summary>Calls OnActivityResult on the UI thread.</summary>
        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            Device.Post(() => { if (!Destroyed) OnActivityResult(requestCode, resultCode, data); });
        }

        internal void ActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            AppResources.Inflate(layoutResID, this, Content);
        }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        public View FindViewById(int id) { return Content.FindViewById(id); }

        public void RunOnUiThread(Action action)
        {
            if (!Device.IsCurrent(this)) return;  // its app was ended by a Reset
            if (Device.IsUiThread) action(); else Device.Post(() => { if (Device.IsCurrent(this)) action(); });
        }

        public void StartActivityForResult(Intent intent, int requestCode) { Device.StartActivity(this, intent, requestCode); }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public void Finish() { Device.Finish(this); }
    }
}

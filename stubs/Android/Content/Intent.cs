// Stand-in for Android.Content.Intent: what to start (an activity class, or an action for an
// outside app) and the extras it carries.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        Bundle extras;

        public Intent() { }

        /// <summary>
        /// The packageContext is ignored here, while Android takes the package name of the
        /// component from it.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public Intent(string action) { Action = action; }

        /// <summary>The activity class this intent names, or null for an action.</summary>
        internal Type Component { get; }
        internal string Action { get; private set; }
        internal List<string> Categories { get; } = new List<string>();
        internal string MimeType { get; private set; }
        internal ActivityFlags Flags { get; private set; }

        /// <summary>
        /// This stub returns the intent's own bundle, so changes to it change the intent; Android's
        /// Extras returns a copy.
        /// </summary>
        public Bundle Extras { get { return extras; } }

        public Android.Net.Uri Data { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        public Intent SetType(string type) { MimeType = type; return this; }

        public Intent PutExtra(string name, string value) { return Put(name, value); }
        public Intent PutExtra(string name, bool value) { return Put(name, value); }
        public Intent PutExtra(string name, int value) { return Put(name, value); }
        public Intent PutExtra(string name, double value) { return Put(name, value); }
        public Intent PutExtra(string name, string[] value) { return Put(name, value); }
        public Intent PutExtra(string name, IParcelable value) { return Put(name, value); }

        internal Intent Put(string name, object value)
        {
            if (extras == null) extras = new Bundle();
            extras.Put(name, value);
            return this;
        }

        public string GetStringExtra(string name) { return extras?.Get<string>(name, null); }

        public bool GetBooleanExtra(string name, bool defaultValue) { return extras == null ? defaultValue : extras.Get(name, defaultValue); }

        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.Get(name, defaultValue); }

        public double GetDoubleExtra(string name, double defaultValue) { return extras == null ? defaultValue : extras.Get(name, defaultValue); }

        public string[] GetStringArrayExtra(string name) { return extras?.Get<string[]>(name, null); }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Categories.Count > 0) parts.Add("cat=[" + string.Join(",", Categories) + "]");
            if (Data != null) parts.Add("dat=" + Data);
            if (MimeType != null) parts.Add("typ=" + MimeType);
            if (Flags != 0) parts.Add("flg=0x" + ((int)Flags).ToString("x"));
            // This stub gives only the class name, while Android writes the package and class of
            // the component.
            if (Component != null) parts.Add("cmp=" + Component.Name);
            if (extras != null) parts.Add("(has extras)");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}

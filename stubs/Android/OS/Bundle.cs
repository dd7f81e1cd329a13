// Stand-in for Android.OS.Bundle: a map of typed values (intent extras, saved state). Values given
// as text (extras from the console's start command) are read back as the type asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool ContainsKey(string key) { lock (values) return values.ContainsKey(key); }

        public ICollection<string> KeySet() { lock (values) return new List<string>(values.Keys); }

        public void PutBoolean(string key, bool value) { Put(key, value); }

        public void PutString(string key, string value) { Put(key, value); }

        public void PutParcelable(string key, IParcelable value) { Put(key, value); }

        public bool GetBoolean(string key) { return Get(key, false); }

        public string GetString(string key) { return Get<string>(key, null); }

        public Java.Lang.Object GetParcelable(string key) { return Get<Java.Lang.Object>(key, null); }

        public Java.Lang.Object Get(string key) { return Get<Java.Lang.Object>(key, null); }

        internal void Put(string key, object value) { lock (values) values[key] = value; }

        internal T Get<T>(string key, T defaultValue)
        {
            object value;
            lock (values)
                if (!values.TryGetValue(key, out value)) return defaultValue;
            if (value is T) return (T)value;
            // Text is read back as the primitive type asked for, so "true" gives true; Android's
            // Bundle returns the default when the stored type differs.
            if (value is string && typeof(T).IsPrimitive)
                try { return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture); } catch (FormatException) { }
            return defaultValue;
        }

        public override string ToString()
        {
            lock (values)
                return "Bundle[{" + string.Join(", ", values.Select(v => v.Key + "=" + (v.Value is string[] ? "[" + string.Join(", ", (string[])v.Value) + "]" : v.Value))) + "}]";
        }
    }
}

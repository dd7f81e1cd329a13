// Stand-in for Android's shared preferences store: one map per name, shared by every activity,
// kept as HOME/shared_prefs/NAME.xml in Android's map format and written at once on Commit
// (read again if the file was changed or removed from outside, e.g. by a test).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Host
{
    class SharedPreferences : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();

        readonly string file;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        DateTime stamp;
        bool ended;  // read by an app that a Reset ended: its commits are dropped

        SharedPreferences(string name)
        {
            file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs", name + ".xml");
            if (File.Exists(file))
                foreach (var e in XElement.Load(file).Elements("string"))
                    values[(string)e.Attribute("name")] = e.Value;
            stamp = File.GetLastWriteTimeUtc(file);
        }

        public static SharedPreferences Get(string name)
        {
            lock (open)
            {
                SharedPreferences prefs;
                if (!open.TryGetValue(name, out prefs) || File.GetLastWriteTimeUtc(prefs.file) != prefs.stamp)
                    open[name] = prefs = new SharedPreferences(name);
                return prefs;
            }
        }

        /// <summary>Forgets the maps read so far (the files stay), so that they are read again; the old ones no longer write.</summary>
        public static void Forget()
        {
            lock (open)
            {
                foreach (var prefs in open.Values) prefs.ended = true;
                open.Clear();
            }
        }

        /// <summary>A map for an activity of an app ended by a Reset: read, never written.</summary>
        public static SharedPreferences Ended(string name) { return new SharedPreferences(name) { ended = true }; }

        public string GetString(string key, string defValue)
        {
            lock (values)
            {
                string value;
                return values.TryGetValue(key, out value) ? value : defValue;
            }
        }

        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            public Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                lock (changes) changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                if (prefs.ended) return true;
                lock (prefs.values)
                {
                    lock (changes)
                    {
                        foreach (var change in changes)
                            if (change.Value == null) prefs.values.Remove(change.Key); else prefs.values[change.Key] = change.Value;
                        changes.Clear();
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.file));
                    var map = new XElement("map", prefs.values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value)));
                    File.WriteAllText(prefs.file, "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n" + map + "\n");
                    prefs.stamp = File.GetLastWriteTimeUtc(prefs.file);
                }
                return true;
            }
        }
    }
}

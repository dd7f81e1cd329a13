// Stand-in for Android's resource system: maps the app's resource ids to names through the class
// its [assembly: ResourceDesigner] names, reads its strings (Resources/values/strings.xml) and
// builds views from its layouts (Resources/layout/NAME.axml), both found beside the app assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    static class AppResources
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, Type> viewTypes = typeof(View).Assembly.GetTypes()
            .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic
                && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Webkit" || t.Namespace == "Android.Views"))
            .ToDictionary(t => t.Name);

        static string folder;
        static Dictionary<int, string> layouts = new Dictionary<int, string>(), strings = new Dictionary<int, string>();
        static Dictionary<string, int> ids = new Dictionary<string, int>();
        static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>Reads the resource ids and strings of the app.</summary>
        public static void Load(Assembly app)
        {
            folder = Path.GetDirectoryName(app.Location);
            var designer = app.GetCustomAttributes(typeof(ResourceDesignerAttribute), false).Cast<ResourceDesignerAttribute>().FirstOrDefault();
            var resource = designer == null ? null : app.GetType(designer.FullName);
            layouts = Constants(resource, "Layout").ToDictionary(c => c.Value, c => c.Key);
            strings = Constants(resource, "String").ToDictionary(c => c.Value, c => c.Key);
            ids = Constants(resource, "Id").ToDictionary(c => c.Key, c => c.Value);
            string file = Path.Combine(folder, "Resources", "values", "strings.xml");
            texts = File.Exists(file)
                ? XElement.Load(file).Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => Unescape(e.Value))
                : new Dictionary<string, string>();
        }

        static IEnumerable<KeyValuePair<string, int>> Constants(Type resource, string kind)
        {
            var nested = resource?.GetNestedType(kind);
            if (nested == null) return Enumerable.Empty<KeyValuePair<string, int>>();
            return nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int))
                .Select(f => new KeyValuePair<string, int>(f.Name, (int)f.GetValue(null)));
        }

        static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"') text = text.Substring(1, text.Length - 2);
            return Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
        }

        /// <summary>The text of a string resource (the app's, or Android's "OK").</summary>
        public static string String(int resId)
        {
            // Android's "OK" is fixed here in English, whereas the real string follows the
            // device's language.
            if (resId == Resource.String.Ok) return "OK";
            string name, text;
            if (strings.TryGetValue(resId, out name) && texts.TryGetValue(name, out text)) return text;
            // Android throws Resources.NotFoundException; this stub throws a plain
            // Java.Lang.Exception that carries that name only in its message.
            throw new Java.Lang.Exception("Resources$NotFoundException: String resource ID #0x" + resId.ToString("x"));
        }

        /// <summary>Builds the views of a layout; with a root, adds them to it and returns the root.</summary>
        public static View Inflate(int layoutId, Context context, ViewGroup root)
        {
            View view;
            // Android's simple_list_item_1 layout is a styled TextView with the id text1; here it
            // is a bare TextView with no id.
            if (layoutId == Resource.Layout.SimpleListItem1) view = new TextView(context);
            else
            {
                string name;
                if (!layouts.TryGetValue(layoutId, out name)) throw new Java.Lang.Exception("Resources$NotFoundException: Resource ID #0x" + layoutId.ToString("x"));
                string dir = Path.Combine(folder, "Resources", "layout");
                string file = Directory.Exists(dir)
                    ? Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                    : null;
                if (file == null) throw new Java.Lang.Exception("Resources$NotFoundException: layout " + name + " (no " + Path.Combine(dir, name + ".axml") + ")");
                view = Build(XElement.Load(file), context);
            }
            if (root == null) return view;
            root.AddView(view);
            return root;
        }

        static View Build(XElement element, Context context)
        {
            Type type;
            if (!viewTypes.TryGetValue(element.Name.LocalName, out type))
                throw new Java.Lang.Exception("InflateException: no view class " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);

            // Only the id, text and visibility attributes are applied here, whereas Android also
            // applies sizes, layout parameters and the other attributes of each element.
            string id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                view.IdName = id.Substring(id.IndexOf('/') + 1);
                ids.TryGetValue(view.IdName, out view.Id);
            }
            string text = (string)element.Attribute(android + "text");
            var textView = view as TextView;
            if (text != null && textView != null)
                textView.Text = text.StartsWith("@string/") ? texts[text.Substring(8)] : text;
            switch ((string)element.Attribute(android + "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }

            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in element.Elements()) group.AddView(Build(child, context));
            return view;
        }

        /// <summary>The first view of type T in a view's tree (itself included), or null.</summary>
        public static T First<T>(View view) where T : View
        {
            if (view is T) return (T)view;
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children)
                {
                    var found = First<T>(child);
                    if (found != null) return found;
                }
            return null;
        }
    }
}

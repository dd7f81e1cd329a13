// Stand-in for the user's hands on the phone: the driver API used by the device console and the
// tests (launch, start, tap, type, pick a list item, press a dialog button, back, navigate a page,
// wait), and the screen as text. Actions are posted to the UI thread; Settle waits for their effects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Webkit;
using Android.Widget;

namespace Android.Host
{
    public static partial class Device
    {
        /// <summary>Loads the app and starts its launcher activity as the task root.</summary>
        public static void Launch(Assembly app)
        {
            NewCommand();
            Load(app);
            if (LauncherActivityType == null) throw new InvalidOperationException(app.GetName().Name + " has no [Activity(MainLauncher = true)]");
            var intent = new Intent(null, LauncherActivityType).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
            Post(() => Launch(null, intent, -1));
        }

        /// <summary>Starts an activity of the app by class name, with extras given as text (read back as string, bool, int or double).</summary>
        public static void Start(string activityName, IDictionary<string, string> extras = null)
        {
            NewCommand();
            if (App == null) throw new InvalidOperationException("no app loaded");
            var type = App.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract
                && (string.Equals(t.Name, activityName, StringComparison.OrdinalIgnoreCase) || t.FullName == activityName));
            if (type == null) throw new ArgumentException("no activity " + activityName);
            var intent = new Intent(null, type);
            if (extras != null)
                foreach (var extra in extras) intent.Put(extra.Key, extra.Value);
            Post(() => Launch(null, intent, -1));
        }

        /// <summary>Taps a view (by id name, or #N as the screen shows it). False if the view ignores taps.</summary>
        public static bool Tap(string id)
        {
            NewCommand();
            var view = Find(id);
            if (!Usable("tap", id, view, true)) return false;
            Post(() => { if (Usable(view)) view.PerformClick(); });
            return true;
        }

        /// <summary>Types text into an EditText (replacing its text) or sets a NumberPicker's value.</summary>
        public static bool TypeText(string id, string text)
        {
            NewCommand();
            var view = Find(id);
            var picker = view as NumberPicker;
            if (!(view is EditText) && picker == null) throw new ArgumentException(id + " is a " + view.GetType().Name + ", not an EditText or NumberPicker");
            if (!Usable("type into", id, view, false)) return false;
            int value = picker == null ? 0 : int.Parse(text);
            Post(() =>
            {
                view.RequestFocus();
                if (picker != null) picker.Value = value; else ((EditText)view).Text = text;
            });
            return true;
        }

        /// <summary>Taps item n (from 0) of a ListView.</summary>
        public static bool Item(string id, int n)
        {
            NewCommand();
            var list = Find(id) as ListView;
            if (list == null) throw new ArgumentException(id + " is not a ListView");
            if (n < 0 || n >= list.Items.Count) throw new ArgumentException(id + " has no item " + n);
            if (!Usable("pick an item of", id, list, false)) return false;
            Post(() => list.PerformItemClick(n));
            return true;
        }

        /// <summary>Presses a button of the top dialog, or the snackbar's action, by label (any case).</summary>
        public static bool Press(string label)
        {
            NewCommand();
            Dialog dialog;
            Snackbar bar;
            dialog = Front().LastOrDefault();
            bar = FrontSnackbar();
            if (dialog != null)
            {
                var button = dialog.Buttons.FirstOrDefault(b => string.Equals(b.Value.Key, label, StringComparison.OrdinalIgnoreCase));
                if (button.Value.Key == null) return Refuse("press " + label, "the dialog has no such button");
                Post(() =>
                {
                    button.Value.Value?.Invoke(dialog, new DialogClickEventArgs(button.Key));
                    dialog.Dismiss();
                });
                return true;
            }
            if (bar == null || !string.Equals(bar.Action, label, StringComparison.OrdinalIgnoreCase)) return Refuse("press " + label, "no such button");
            Post(() =>
            {
                lock (showing) if (snackbar == bar) snackbar = null;
                bar.Listener?.OnClick(bar.View);
            });
            return true;
        }

        /// <summary>The back key: cancels the top dialog if it is cancelable, else calls the activity's OnBackPressed.</summary>
        public static void Back()
        {
            NewCommand();
            Post(() =>
            {
                var dialog = Front().LastOrDefault();
                if (dialog != null)
                {
                    if (dialog.Cancelable) dialog.Dismiss();
                    return;
                }
                var top = CurrentActivity;
                if (top != null) top.OnBackPressed();
            });
        }

        /// <summary>The page in the current activity's WebView moves to url.</summary>
        public static bool Navigate(string url)
        {
            NewCommand();
            var web = Views().Select(v => v.View).OfType<WebView>().FirstOrDefault();
            if (web == null) return Refuse("navigate", "no WebView on the screen");
            Post(() => web.Navigate(url));
            return true;
        }

        /// <summary>Lets the device run for a while.</summary>
        public static void Wait(double seconds)
        {
            NewCommand();
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>A view of the screen by id name (or #N): the top dialog's views first, then the activity's.</summary>
        public static View FindView(string id)
        {
            var found = Views().Where(v => v.Name == id).ToList();
            return (found.LastOrDefault(v => v.InDialog) ?? found.FirstOrDefault())?.View;
        }

        /// <summary>The texts of a ListView's items, as shown.</summary>
        public static IList<string> ListItems(string id)
        {
            var list = Find(id) as ListView;
            if (list == null) throw new ArgumentException(id + " is not a ListView");
            return list.Items.Select(ItemText).ToList();
        }

        static View Find(string id)
        {
            var view = FindView(id);
            if (view == null) throw new ArgumentException("no view " + id + " on the screen");
            return view;
        }

        static void NewCommand()
        {
            lock (showing) toasts.Clear();
        }

        static bool Refuse(string what, string why)
        {
            Console.WriteLine("device: cannot " + what + ": " + why);
            return false;
        }

        static bool Usable(string what, string id, View view, bool click)
        {
            string why = !Shown(view) ? "it is not visible" : !view.Enabled ? "it is disabled" : click && !view.Clickable ? "it is not clickable"
                : Behind(view) ? "a dialog is in front of it" : null;
            return why == null || Refuse(what + " " + id, why);
        }

        static bool Usable(View view) { return Shown(view) && view.Enabled && view.Clickable && !Behind(view); }

        static bool Shown(View view)
        {
            for (var v = view; v != null; v = v.Parent)
                if (v.Visibility != ViewStates.Visible) return false;
            return true;
        }

        /// <summary>True for a view of the activity while a dialog shows (dialogs are modal).</summary>
        static bool Behind(View view)
        {
            var root = Root(view);
            var front = Front();
            return front.Count > 0 && !front.Any(d => d.View == root);
        }

        // ---- The screen ----

        class ScreenView
        {
            public string Name;
            public View View;
            public int Depth;
            public bool InDialog;
        }

        /// <summary>The views of the current activity, then of the showing dialogs; views without an id are named #N.</summary>
        static List<ScreenView> Views()
        {
            var all = new List<ScreenView>();
            var top = CurrentActivity;
            if (top != null)
                foreach (var child in top.Content.Children) Walk(child, 0, false, all);
            foreach (var dialog in Front())
                if (dialog.View != null) Walk(dialog.View, 0, true, all);
            return all;
        }

        static void Walk(View view, int depth, bool inDialog, List<ScreenView> all)
        {
            all.Add(new ScreenView { Name = view.IdName ?? "#" + (all.Count + 1), View = view, Depth = depth, InDialog = inDialog });
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children) Walk(child, depth + 1, inDialog, all);
        }

        /// <summary>The screen as the console prints it: the activity and its views, dialogs, snackbar, toasts.</summary>
        public static string ScreenText()
        {
            var text = new StringBuilder();
            var top = CurrentActivity;
            string label = top == null ? null : Attribute(top.GetType())?.Label;
            text.AppendLine(top == null ? "== (no activity) ==" : "== " + top.GetType().Name + (label == null ? "" : " \"" + label + "\"") + " ==");
            var views = Views();
            foreach (var v in views.Where(v => !v.InDialog)) Describe(v, text, "  ");
            var bar = FrontSnackbar();
            foreach (var dialog in Front())
            {
                text.AppendLine("-- dialog " + Quote(dialog.Title) + (dialog is ProgressDialog ? " (progress)" : "") + (dialog.Cancelable ? "" : " (not cancelable)"));
                if (dialog.Message != null) text.AppendLine("   " + Quote(dialog.Message));
                foreach (var v in views.Where(v => v.InDialog && Root(v.View) == dialog.View)) Describe(v, text, "   ");
                if (dialog.Buttons.Count > 0) text.AppendLine("   buttons: " + string.Join(" ", dialog.Buttons.Values.Select(b => "[" + b.Key + "]")));
            }
            if (bar != null) text.AppendLine("-- snackbar " + Quote(bar.Text) + (bar.Action == null ? "" : " [" + bar.Action + "]"));
            foreach (var toast in Toasts) text.AppendLine("-- toast " + Quote(toast));
            return text.ToString();
        }

        static View Root(View view)
        {
            while (view.Parent != null) view = view.Parent;
            return view;
        }

        static void Describe(ScreenView shown, StringBuilder text, string indent)
        {
            var view = shown.View;
            var line = new StringBuilder(indent + new string(' ', 2 * shown.Depth) + shown.Name + "  " + view.GetType().Name);
            var picker = view as NumberPicker;
            var web = view as WebView;
            if (picker != null) line.Append("  " + picker.Value + " (" + picker.MinValue + ".." + picker.MaxValue + ")");
            else if (view is TextView) line.Append("  " + Quote(((TextView)view).Text));
            else if (web != null && web.Url != null) line.Append("  " + web.Url);
            var colour = (view as TextView)?.TextColor;
            if (colour != null) line.Append("  (colour #" + colour.Value.R.ToString("X2") + colour.Value.G.ToString("X2") + colour.Value.B.ToString("X2") + ")");
            if (view.Visibility != ViewStates.Visible) line.Append("  (" + view.Visibility.ToString().ToLowerInvariant() + ")");
            if (!view.Enabled) line.Append("  (disabled)");
            if (!view.Clickable && view is Button) line.Append("  (not clickable)");
            if (view.Background.Alpha != 255) line.Append("  (alpha " + view.Background.Alpha + ")");
            text.AppendLine(line.ToString());
            var list = view as ListView;
            if (list != null)
            {
                var items = list.Items;
                for (int i = 0; i < items.Count; i++) text.AppendLine(indent + new string(' ', 2 * shown.Depth + 2) + "[" + i + "] " + ItemText(items[i]));
            }
        }

        static string ItemText(View item)
        {
            var texts = new List<string>();
            Texts(item, texts);
            return string.Join(" | ", texts);
        }

        static void Texts(View view, List<string> texts)
        {
            if (view is TextView) texts.Add(((TextView)view).Text);
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children) Texts(child, texts);
        }

        static string Quote(string text)
        {
            return text == null ? "\"\"" : "\"" + text.Replace("\r", "").Replace("\n", "\\n") + "\"";
        }
    }
}

// Stand-in for Android.App.Dialog, AlertDialog (+Builder) and ProgressDialog: nothing is drawn; a
// shown dialog is listed by the device until dismissed, and the driver presses its buttons by label.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        internal const int Positive = -1, Negative = -2, Neutral = -3;

        internal readonly Context Owner;
        internal string Title, Message;
        internal bool Cancelable = true;
        internal View View;
        internal readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons =
            new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>(Comparer<int>.Create((a, b) => b.CompareTo(a)));

        internal Dialog(Context context) { Owner = context; }

        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            Device.ShowDialog(this);
        }

        public void Dismiss()
        {
            IsShowing = false;
            Device.HideDialog(this);
        }

        public void SetCancelable(bool flag) { Cancelable = flag; }

        public void SetTitle(string title) { Title = title; }
    }

    public class AlertDialog : Dialog
    {
        public const int ThemeHoloDark = 2;
        public const int ThemeHoloLight = 3;
        public const int ThemeDeviceDefaultDark = 4;

        protected internal AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { Message = message; }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { Buttons[Positive] = Button(text, handler); }

        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) { Buttons[Negative] = Button(text, handler); }

        static KeyValuePair<string, EventHandler<DialogClickEventArgs>> Button(string text, EventHandler<DialogClickEventArgs> handler)
        {
            return new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            /// <summary>
            /// The theme is ignored in this stub, unlike Android, which builds the dialog with that
            /// theme.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { dialog.Title = title; return this; }

            public Builder SetMessage(string message) { dialog.Message = message; return this; }

            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }

            public Builder SetView(View view) { dialog.View = view; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Set(Positive, text, handler); }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Set(Negative, text, handler); }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { return Set(Neutral, text, handler); }

            Builder Set(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons[which] = Button(text, handler);
                return this;
            }

            /// <summary>A new dialog with what was set so far.</summary>
            public AlertDialog Create()
            {
                var created = new AlertDialog(dialog.Owner) { Title = dialog.Title, Message = dialog.Message, Cancelable = dialog.Cancelable, View = dialog.View };
                foreach (var button in dialog.Buttons) created.Buttons[button.Key] = button.Value;
                return created;
            }

            public AlertDialog Show()
            {
                var created = Create();
                created.Show();
                return created;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// The theme is ignored here, whereas Android's constructor applies it.
        /// </summary>
        public ProgressDialog(Context context, int theme) : base(context) { }

        /// <summary>
        /// The indeterminate flag is ignored in this stub, unlike Android, which sets the progress
        /// style from it.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message };
            dialog.Show();
            return dialog;
        }
    }
}

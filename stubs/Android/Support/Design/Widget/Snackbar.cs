// Stand-in for Android.Support.Design.Widget.Snackbar: a shown snackbar is listed by the device
// (one at a time) until its action is pressed by label.
using Android.Host;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;

        internal readonly View View;
        internal readonly string Text;
        internal string Action;
        internal View.IOnClickListener Listener;

        Snackbar(View view, string text)
        {
            View = view;
            Text = text;
        }

        public static Snackbar Make(View view, string text, int duration) { return new Snackbar(view, text); }

        public Snackbar SetAction(string text, View.IOnClickListener listener)
        {
            Action = text;
            Listener = listener;
            return this;
        }

        public void Show() { Device.ShowSnackbar(this); }
    }
}

// Stand-in for Android.Widget.ProgressBar (a field type of the app; nothing is drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }
}

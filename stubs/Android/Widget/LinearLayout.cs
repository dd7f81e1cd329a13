// Stand-in for Android.Widget.LinearLayout and NumberPicker (a code-built picker the driver sets).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public int Value { get; set; }
    }
}

// Stand-in for Android.Widget.TextView, Button and EditText: views with a text (never null) and a text colour.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public string Text { get { return text; } set { text = value ?? ""; } }

        public float TextSize { get; set; }

        public GravityFlags Gravity { get; set; }

        /// <summary>The colour last set, or null for the layout's own.</summary>
        public Color? TextColor { get; private set; }

        public void SetTextColor(Color color) { TextColor = color; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Clickable = true; }
    }
}

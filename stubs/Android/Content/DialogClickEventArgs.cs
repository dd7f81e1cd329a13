// Stand-in for Android.Content.DialogClickEventArgs: the arguments of a dialog button's handler.
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which) { Which = which; }

        /// <summary>The button: -1 positive, -2 negative, -3 neutral (Android's BUTTON_* values).</summary>
        public int Which { get; }
    }
}

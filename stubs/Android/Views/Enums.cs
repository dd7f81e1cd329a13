// Stand-in for the Android.Views enums: visibility, focus handling of view groups, gravity.
using System;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum DescendantFocusability { BeforeDescendants = 0x20000, AfterDescendants = 0x40000, BlockDescendants = 0x60000 }

    [Flags]
    public enum GravityFlags { Left = 3 }
}

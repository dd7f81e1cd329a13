// Stand-in for Android.Graphics.Color: an ARGB colour with the named colours the app uses.
namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// Private here, unlike the library's public Color constructors, so app code gets only
        /// these opaque named colours.
        /// </summary>
        Color(int r, int g, int b)
        {
            A = 255;
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
        }

        internal byte A { get; }
        internal byte R { get; }
        internal byte G { get; }
        internal byte B { get; }

        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Orange { get { return new Color(255, 165, 0); } }
        public static Color Yellow { get { return new Color(255, 255, 0); } }
        public static Color Green { get { return new Color(0, 128, 0); } }

        public override string ToString()
        {
            return "Color [A=" + A + ", R=" + R + ", G=" + G + ", B=" + B + "]";
        }
    }
}

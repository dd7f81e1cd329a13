// Stand-in for Android.Graphics.Drawables.Drawable: a view's background, of which only the alpha is kept.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int Alpha = 255;

        public void SetAlpha(int alpha) { Alpha = alpha; }
    }
}

// Stand-in for Android.Text.TextUtils.
namespace Android.Text
{
    public static class TextUtils
    {
        public static bool IsEmpty(string str) { return string.IsNullOrEmpty(str); }
    }
}

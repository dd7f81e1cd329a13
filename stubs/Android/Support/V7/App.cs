// Stand-in for Android.Support.V7.App (AppCompat): only the namespace is imported.
namespace Android.Support.V7.App
{
    class Placeholder { }
}

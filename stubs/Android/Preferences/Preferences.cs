// Stand-in for Android.Preferences: only the namespace is imported.
namespace Android.Preferences
{
    class Placeholder { }
}

// Stand-in for Android.Hardware: only the namespace is imported.
namespace Android.Hardware
{
    class Placeholder { }
}

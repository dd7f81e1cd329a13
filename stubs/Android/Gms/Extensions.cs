// Stand-in for Android.Gms.Extensions (Xamarin's awaitable Play services extensions): only the namespace is imported.
namespace Android.Gms.Extensions
{
    class Placeholder { }
}

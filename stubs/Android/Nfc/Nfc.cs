// Stand-in for Android.Nfc: only the namespace is imported.
namespace Android.Nfc
{
    class Placeholder { }
}

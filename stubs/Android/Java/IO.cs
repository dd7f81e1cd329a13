// Stand-in for Java.IO (Xamarin.Android's binding of java.io): only the namespace is imported.
namespace Java.IO
{
    class Placeholder { }
}

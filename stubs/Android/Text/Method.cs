// Stand-in for Android.Text.Method (input and movement methods of text views): only the namespace is imported.
namespace Android.Text.Method
{
    class Placeholder { }
}

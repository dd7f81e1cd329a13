// Stand-in for Java.Util (Xamarin.Android's binding of java.util): Date, the moment it was made.
namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        internal readonly System.DateTime Time = System.DateTime.Now;
    }
}

// Stand-in for Android.OS.IBinder: the type of a view's window token.
namespace Android.OS
{
    public interface IBinder { }
}

// Stand-in for Android.App.Result: the result code an activity hands back to its caller.
namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }
}

// Stand-in for Android.OS.IParcelable: marks the objects an Intent or a Bundle may carry.
namespace Android.OS
{
    public interface IParcelable { }
}

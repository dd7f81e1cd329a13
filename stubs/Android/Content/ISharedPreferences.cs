// Stand-in for Android.Content.ISharedPreferences and ISharedPreferencesEditor: named string maps
// kept by the device (see Android.Host.SharedPreferences).
namespace Android.Content
{
    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        bool Commit();
    }
}

// Stand-in for Android.Content.PM.PackageManager and PackageInfo: the app's package name and
// version come from its Properties/AndroidManifest.xml, copied beside the app's assembly.
using System;
using System.IO;
using System.Xml.Linq;
using Android.Host;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        static PackageInfo app;

        internal static PackageInfo App { get { return app ?? (app = ReadManifest()); } }

        readonly Context context;

        internal PackageManager(Context context) { this.context = context; }

        /// <summary>
        /// Both arguments are ignored in this stub, which gives this app's info for any name;
        /// Android throws NameNotFoundException for an unknown package.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) { return App; }

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            return new Intent(context, Device.LauncherActivityType).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
        }

        static PackageInfo ReadManifest()
        {
            var assembly = Device.App;
            string file = Path.Combine(Path.GetDirectoryName(assembly.Location), "Properties", "AndroidManifest.xml");
            if (!File.Exists(file)) return new PackageInfo(assembly.GetName().Name, "1.0", 1);
            var manifest = XElement.Load(file);
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return new PackageInfo((string)manifest.Attribute("package") ?? assembly.GetName().Name,
                (string)manifest.Attribute(android + "versionName") ?? "1.0",
                (int?)manifest.Attribute(android + "versionCode") ?? 1);
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(string packageName, string versionName, int versionCode)
        {
            PackageName = packageName;
            VersionName = versionName;
            VersionCode = versionCode;
        }

        internal string PackageName { get; }
        public string VersionName { get; }
        public int VersionCode { get; }
    }

    [Flags]
    public enum PackageInfoFlags { }
}

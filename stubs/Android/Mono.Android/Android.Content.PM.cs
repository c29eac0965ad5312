// Stand-in for Mono.Android's Android.Content.PM namespace: the package manager (which knows
// only the app itself) and the enums the manifest attributes and permission callbacks use.
using System;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 4,
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum ForegroundService
    {
        TypeLocation = 8,
        TypeConnectedDevice = 16,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
    }

    /// <summary>Knows one installed package, the app's own; its version is its manifest's (AndroidManifest.xml beside its resources, as in an APK).</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Phone = new PackageManager();

        internal PackageManager() { }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            string manifest = System.IO.Path.Combine(Res.AppResources.PackageDirectory, "AndroidManifest.xml");
            string versionName = Known(packageName).AppAssembly != null && System.IO.File.Exists(manifest)
                ? (string)System.Xml.Linq.XDocument.Load(manifest).Root.Attribute(System.Xml.Linq.XName.Get("versionName", "http://schemas.android.com/apk/res/android"))
                : null;
            return new PackageInfo { PackageName = packageName, VersionName = versionName };
        }

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) => new ApplicationInfo { PackageName = Known(packageName).PackageName };

        /// <summary>The phone's packages: the app, and Google Maps (the stand-in has its map).</summary>
        private static (string PackageName, System.Reflection.Assembly AppAssembly) Known(string packageName) =>
            packageName == Host.Phone.PackageName ? (packageName, Host.Phone.AppAssembly)
            : packageName == "com.google.android.apps.maps" ? (packageName, null) : throw new NameNotFoundException(packageName);

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

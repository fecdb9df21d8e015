/*
 * Stand-in for the device (Android.Content.PM): the package manager, with the app's version and
 * its manifest meta-data (empty unless the host puts values in).
 */
using System;
using System.Reflection;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128
    }

    public class ApplicationInfo
    {
        public Android.OS.Bundle MetaData { get; set; }
    }

    public class PackageInfo
    {
        public string VersionName { get; set; }
    }

    public class PackageManager
    {
        private readonly ApplicationInfo _applicationInfo = new ApplicationInfo { MetaData = new Android.OS.Bundle() };
        private readonly PackageInfo _packageInfo = new PackageInfo
        {
            VersionName = (Assembly.GetEntryAssembly() ?? typeof(PackageManager).Assembly).GetName().Version.ToString(3)
        };

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            return _applicationInfo;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return _packageInfo;
        }
    }
}

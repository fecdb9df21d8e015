/*
 * Facts about the installed app, as the device reports them for its package.
 */
using Android.App;
using Android.Content.PM;

namespace Mobile.Util.Common
{
    public static class AppInfo
    {
        public static string GetAppVersion()
        {
            return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
        }
    }
}

/*
 * Reports the installed Android package's version name as the app version. It reads the name from
 * the package manager on each access.
 */
using System;
using Android.App;
using CalnoTec.Core.Services;
using Android.Content.PM;

namespace CalnoTec.Droid.Shared.Services
{
    public class DroidAppVersionService : AppVersionService
    {
        public override string Version
        {
            get
            {
                var context = global::Android.App.Application.Context;
                // Flag 0 requests no extra package details, because only the version name is
                // needed.
                PackageInfo info = context.PackageManager.GetPackageInfo(context.PackageName, 0);
                return info.VersionName;
            }
        }

        public DroidAppVersionService(IESSConfigurationService essConfig) : base(essConfig)
        {
        }
    }
}

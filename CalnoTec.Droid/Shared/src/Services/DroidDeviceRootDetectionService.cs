using System.IO;
using System.Linq;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    /// <summary>A device counts as rooted when a su binary is present in one of the usual places.</summary>
    public class DroidDeviceRootDetectionService : IDeviceRootDetectionService
    {
        private static readonly string[] s_suPaths = { "/system/app/Superuser.apk", "/sbin/su", "/system/bin/su", "/system/xbin/su", "/data/local/xbin/su", "/data/local/bin/su", "/system/sd/xbin/su", "/system/bin/failsafe/su", "/data/local/su" };

        public bool IsDeviceRooted()
        {
            return s_suPaths.Any(File.Exists);
        }
    }
}

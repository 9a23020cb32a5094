/*
 * Treats the device as a tablet only when the base check agrees and the app manifest's metadata
 * sets TabletOrientation to Landscape.
 */
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using CalnoTec.Core.Services;
using Android.Content.PM;
using Android.App;

namespace CalnoTec.Droid.Shared.Services
{
    [ConsortiumService]
    public class DroidTabletMobileDevice : MobileDevice
    {
        private IESSConfigurationService m_essConfig;

        public override bool IsTablet
        {
            get
            {
                if (m_essConfig == null)
                {
                    m_essConfig = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
                }
                var context = Application.Context;
                var appInfo = context.PackageManager.GetApplicationInfo(context.PackageName, PackageInfoFlags.MetaData);
                // If the metadata is missing, the value stays empty, and a missing key defaults to
                // Portrait; in both cases IsTablet returns false.
                var orientationForTablets = string.Empty;

                if (appInfo.MetaData != null)
                {
                    orientationForTablets = appInfo.MetaData.GetString("TabletOrientation", "Portrait");
                }

                return base.IsTablet && orientationForTablets == "Landscape";
            }
        }
    }
}

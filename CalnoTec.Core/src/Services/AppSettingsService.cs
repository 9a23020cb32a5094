/*
 * Decides once, at construction, whether the settings feature is enabled, based on biometric and
 * PIN availability, whether an SSO start URL exists, and the iOS major version.
 */
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class AppSettingsService : IAppSettingsService
    {
	    private const int IOS_TARGET_VERSION = 11;
        readonly IBiometricService m_biometricsService;
        readonly IPINService m_PINService;
        readonly IMobileDevice m_device;
        private readonly ISSOURLProvider m_ssoUrlProvider;

        public bool IsEnabled { get; private set; }

        public AppSettingsService(IBiometricService biometricsService,
			IPINService pinService,
            IMobileDevice device,
			ISSOURLProvider ssoUrlProvider)
        {
            m_biometricsService = biometricsService;
            m_PINService = pinService;
            m_device = device;
            m_ssoUrlProvider = ssoUrlProvider;
            CheckForAvailableSettings();
        }

        public void CheckForAvailableSettings()
        {
            bool biometricsEnabled = m_biometricsService.IsAvailable();
            bool pinEnabled = m_PINService.IsAvailable();
            bool auth0Enabled =  !string.IsNullOrEmpty(m_ssoUrlProvider.RetrieveSSOStartURL());
			// Only iOS devices are version checked; every other platform counts as compatible.
			bool iosVersionCompatible = m_device.Platform == Platform.iOS ? m_device.IsMajorVersionCompatible(IOS_TARGET_VERSION) : true;

			// Example: no biometrics, PIN available, an SSO URL set, and iOS below version 11
			// gives false; the same case without an SSO URL gives true.
			IsEnabled = (biometricsEnabled 
				|| pinEnabled) 
			    && (auth0Enabled ? iosVersionCompatible : true);
        }
    }
}

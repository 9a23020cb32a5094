/*
 * Switches the app to the second configured server environment for store review and remembers the
 * switch in the cache store. EnableAppleReviewMode first reads the remembered state through
 * IsEnabled; if it is not set, CanEnableAppleReviewMode must pass, and then the environment is
 * set, the state saved and the callback run.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using System;
using System.Threading.Tasks;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class AppleReviewModeService : IAppleReviewModeService
    {
        private const string AppleReviewModeCacheKey = "apple_review_mode_cache_key";
        private const string AppleReviewModeEnabledCacheValue = "AppleReviewModeEnabled";
        /// <summary>
        /// Index 1 is the second environment, which is why both the guard in EnableAppleReviewMode
        /// and CanEnableAppleReviewMode require at least two entries.
        /// </summary>
        private const int AppleReviewModeEnvironmentIndex = 1;
        private readonly IConfigurationService _appConfigurationService;
        private readonly ICacheStore _cacheStore;
        private readonly IAppVersionService _appVersionService;
        private readonly IESSConfigurationService _eSSConfigurationService;

        public AppleReviewModeService(IConfigurationService appConfigurationService, ICacheStore cacheStore,
            IAppVersionService appVersionService, IESSConfigurationService eSSConfigurationService)
        {
            _appConfigurationService = appConfigurationService;
            _cacheStore = cacheStore;
            _appVersionService = appVersionService;
            _eSSConfigurationService = eSSConfigurationService;
        }

        public async Task<bool> IsEnabled()
        {
            string storedValue = await _cacheStore.Get<string>(AppleReviewModeCacheKey);
            // A missing or blank cached value counts as disabled, as does any value other than the
            // exact marker string.
            if(string.IsNullOrWhiteSpace(storedValue))
            {
                return false;
            }

            return storedValue == AppleReviewModeEnabledCacheValue;
        }

        public async Task EnableAppleReviewMode(Action postAction)
        {
            var isAppleReviewModeEnabled = await IsEnabled();
            // Once enabled, the switch is applied again even if the version condition no longer
            // holds, as long as the environment still exists.
            if (!isAppleReviewModeEnabled && !CanEnableAppleReviewMode())
            {
                return;
            }

            var serverEnvironments = _appConfigurationService.Environments;
            // Checked again here because the already-enabled path skips CanEnableAppleReviewMode;
            // returning here saves nothing and skips postAction.
            if (serverEnvironments == null || serverEnvironments.Count <= AppleReviewModeEnvironmentIndex)
            {
                return;
            }
            _appConfigurationService.SetEnvironment(serverEnvironments[AppleReviewModeEnvironmentIndex]);

            await SaveAppleReviewModeState();
            postAction?.Invoke();
        }

        public bool CanEnableAppleReviewMode()
        {
            var currentVersionAllowApple = _appVersionService.ValidateVersions(_eSSConfigurationService.AppleReviewVersion);
            var serverEnvironments = _appConfigurationService.Environments;

            // True only when ValidateVersions accepts the configured review version and at least
            // two environments exist.
            return currentVersionAllowApple && serverEnvironments != null && serverEnvironments.Count >= 2;
        }

        private async Task SaveAppleReviewModeState()
        {
            // TimeSpan.MaxValue gives the marker no practical expiry, and nothing in this class
            // removes it, so once saved, review mode is reapplied on every call.
            await _cacheStore.Add(AppleReviewModeCacheKey, AppleReviewModeEnabledCacheValue, TimeSpan.MaxValue);
        }
    }
}

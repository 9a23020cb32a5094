using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// The app's own settings screen, opened from the drawer when app settings are enabled.
    /// </summary>
    public class AppSettingsViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "App Settings";

        private readonly ISettingsService _settingsService;

        public IBiometricService BiometricsService { get; }

        /// <summary>
        /// Sign-in by biometrics is on.
        /// </summary>
        public bool BiometricsEnabled => _settingsService.AutoLoginMode == AutoLoginMode.Biometrics;

        /// <summary>
        /// Sign-in by PIN is on.
        /// </summary>
        public bool PinEnabled => _settingsService.AutoLoginMode == AutoLoginMode.PIN;

        public AppSettingsViewModel(IConfigurationService config, IStringService localiser, ISettingsService settingsService, IBiometricService biometricsService) : base(config, localiser)
        {
            _settingsService = settingsService;
            BiometricsService = biometricsService;
        }

        /// <summary>
        /// Turns sign-in by biometrics on (where the device has them) or off.
        /// </summary>
        public void OnBiometricsEnabledToggled(bool enabled)
        {
            SetAutoLoginMode(enabled && BiometricsService.IsAvailable(), AutoLoginMode.Biometrics);
        }

        public void OnPinEnabledToggled(bool enabled)
        {
            SetAutoLoginMode(enabled, AutoLoginMode.PIN);
        }

        void SetAutoLoginMode(bool enabled, AutoLoginMode mode)
        {
            if (enabled)
                _settingsService.AutoLoginMode = mode;
            else if (_settingsService.AutoLoginMode == mode)
                _settingsService.AutoLoginMode = AutoLoginMode.Disabled;
            RaisePropertyChanged(() => BiometricsEnabled);
            RaisePropertyChanged(() => PinEnabled);
        }
    }
}

using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// The app's own settings screen, opened from the drawer when app settings are enabled.
    /// </summary>
    public class AppSettingsViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "App Settings";

        public AppSettingsViewModel(IConfigurationService config, IStringService localiser) : base(config, localiser)
        {
        }
    }
}

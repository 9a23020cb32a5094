using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// The framework's environment settings screen as the app opens it.
    /// </summary>
    public class PELDAVIKSettingsViewModel : SettingsViewModel
    {
        public PELDAVIKSettingsViewModel(AppService app, IConfigurationService configuration, IStringService stringService) : base(app, configuration, stringService)
        {
        }
    }
}

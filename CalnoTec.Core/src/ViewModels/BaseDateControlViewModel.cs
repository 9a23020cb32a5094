using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Controls;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// A screen that pages through dates with a date spinner on the site's week.
    /// </summary>
    public abstract class BaseDateControlViewModel : WFMViewModel
    {
        protected readonly IModuleSettingsService m_moduleSettings;

        public IDateSpinnerHandler DateSpinner { get; protected set; }

        public BaseDateControlViewModel(IConfigurationService configuration, IStringService stringService, IModuleSettingsService moduleSettings)
            : base(configuration, stringService)
        {
            m_moduleSettings = moduleSettings;
            DateSpinner = new DateSpinnerHandler(stringService, configuration, moduleSettings);
        }
    }
}

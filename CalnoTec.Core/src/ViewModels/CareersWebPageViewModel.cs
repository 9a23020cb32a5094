using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// The careers web page shown from the sign-in screen.
    /// </summary>
    public class CareersWebPageViewModel : BaseWebViewModel
    {
        protected override string AnalyticsViewModelName => "Careers Page";

        /// <summary>
        /// The careers page the configuration names.
        /// </summary>
        public System.Uri StartURL { get; private set; }

        public CareersWebPageViewModel(IConfigurationService configService, IStringService stringService, IESSConfigurationService essConfigService)
            : base(null, configService, stringService, essConfigService)
        {
            StartURL = new System.Uri(essConfigService.CareersPageUrl);
        }
    }
}

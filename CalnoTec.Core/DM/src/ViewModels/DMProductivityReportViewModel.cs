/*
 * Runs the shared productivity report on the district manager's parts. DMReportService reads the
 * week for the module's current district, module.Settings gives the settings, and the DM currency
 * converter formats amounts in the district's locale.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.App;
using CalnoTec.Core.DM.Services;
using CalnoTec.Core.DM.Services.Abstract;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.DM.ViewModels
{
    /// <summary>The productivity report of the whole district the DM module stands on, a week at a time.</summary>
    public class DMProductivityReportViewModel : BaseProductivityReportViewModel
    {
        protected override string AnalyticsViewModelName => "DM: Productivity Report";

        /// <summary>
        /// The module is cast to SiteManagerFunctionModule, so the IDMModule supplied must derive
        /// from it, as DMModuleCore does, or construction throws InvalidCastException.
        /// </summary>
        public DMProductivityReportViewModel(IConfigurationService config, IStringService localiser, DMReportService reports, IESSConfigurationService essConfigurationService,
                                             IDMModule module, IProductivityReportDataService productivityDataService, DMCurrencyConverterService converter)
            : base(config, localiser, reports, essConfigurationService, module.Settings, (SiteManagerFunctionModule)module, productivityDataService, converter)
        {
        }
    }
}

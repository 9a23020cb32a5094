using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.DM.ViewModels;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Services;
using PELDAVIK.WFM.API.Services.Abstract;

namespace CalnoTec.Core.DM
{
    /// <summary>
    /// The district manager module ("dm"): it stands on a district (its current site), whose stores the
    /// KPI, weekly metric and productivity reports cover; the platform module registers the "dm" scheme
    /// for the files embedded beside this class.
    /// </summary>
    public abstract class DMModuleCore : SiteManagerFunctionModule
    {
        public override string Id => "dm";
        public override string Title => "District Manager";
        public override Type FirstViewModel => null;
        public override Type EditEnvironmentVM => null;
        public override IAppSession[] Sessions => new IAppSession[0];
        public override string ChangeSiteLocalisationKey => "dm_change_district";

        public override IAppDrawer[] Drawers => new IAppDrawer[]
        {
            Drawer("dm_kpiregionoverview", typeof(KPIRegionOverviewViewModel), true),
            Drawer("dm_weeklyreport", typeof(DMJasperMetricReportViewModel)),
            Drawer("dm_productivityreport", typeof(DMProductivityReportViewModel)),
        };

        /// <summary>A drawer entry of this module, named by its string key.</summary>
        private AppDrawer Drawer(string key, Type model, bool landing = false) =>
            new AppDrawer(TinyIoCContainer.Current.Resolve<IStringService>().Get(key), key, model, Id, landing);

        /// <summary>Settings of the district: its first day of week drives the reports' week spinner.</summary>
        public IModuleSettingsService Settings => ModuleSettingsService;

        protected override void SetupModuleSettingsService()
        {
            ModuleSettingsService = new ESSModuleSettingsService(TinyIoCContainer.Current.Resolve<IBusinessUnitService>());
        }

        protected override void Init()
        {
        }
    }
}

using System;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.Services;
using PELDAVIK.WFM.API.Services.Abstract;

namespace CalnoTec.Core.MGR
{
    /// <summary>
    /// The site manager module ("sitemgr"): its drawer of manager screens, landing on the team list, and the
    /// manager services pointed at the module's current site.
    /// </summary>
    public class SiteMgrModuleCore : SiteManagerFunctionModule
    {
        public override string Id => "sitemgr";
        public override string Title => "Site Manager";
        public override Type FirstViewModel => null;
        public override Type EditEnvironmentVM => null;
        public override IAppSession[] Sessions => new IAppSession[0];
        public override string ChangeSiteLocalisationKey => "change_store";

        /// <summary>Company info is listed only where the environment names its page, as the careers page is.</summary>
        public override IAppDrawer[] Drawers => new IAppDrawer[]
        {
            Drawer("manager_myteam", typeof(ManagerMyTeamViewModel), true),
            Drawer("manager_schedule", typeof(ManagerScheduleViewModel)),
            Drawer("manager_approvals", typeof(ManagerApprovalsViewModel)),
            Drawer("manager_timeoff", typeof(ManagerTimeOffViewModel)),
            Drawer("manager_timecards", typeof(ManagerTimecardSummaryViewModel)),
            Drawer("manager_paysummary", typeof(ManagerPaySummaryViewModel)),
            Drawer("manager_unfilledshifts", typeof(ManagerUnfilledShiftsViewModel)),
            Drawer("manager_dailyoverview", typeof(ManagerDailyOverviewViewModel)),
            Drawer("manager_kpioverview", typeof(ManagerKPIOverviewViewModel)),
            Drawer("manager_punchexceptions", typeof(ManagerPunchExceptionsViewModel)),
            Drawer("manager_weeklyreport", typeof(ManagerJasperMetricReportViewModel)),
        }.Concat(TinyIoCContainer.Current.Resolve<IESSConfigurationService>().MGRCompanyInfoAddress == null
            ? new IAppDrawer[0]
            : new IAppDrawer[] { Drawer("manager_companyinfo", typeof(ManagerCompanyInfoViewModel)) }).ToArray();

        /// <summary>A drawer entry shown when the session lists this module (Visibility is the module id).</summary>
        AppDrawer Drawer(string name, Type model, bool landing = false) => new AppDrawer(TinyIoCContainer.Current.Resolve<IStringService>().Get(name), name, model, Id, landing);

        protected override void SetupModuleSettingsService()
        {
            ModuleSettingsService = new ESSModuleSettingsService(TinyIoCContainer.Current.Resolve<IBusinessUnitService>());
        }

        protected override void Init()
        {
        }

        /// <summary>The manager services send their requests for the site the module now stands on.</summary>
        protected override void StoreSite()
        {
            TinyIoCContainer.Current.Resolve<ISiteMgrService>().SiteId = CurrentSite?.nativeId;
        }
    }

    /// <summary>Which job of a multi-job shift a schedule cell shows; All shows the shift as a whole.</summary>
    public enum ScheduleMode { All = -1 }
}


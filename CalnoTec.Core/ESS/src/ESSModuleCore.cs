/*
 * Sets up the employee self-service module on the site-bound module base. It reports a fixed id
 * and title, and a sign-in session resolved from the container on each read. It lists seven
 * drawers with the schedule as landing page, and takes its settings from the registered ESS
 * settings service. When a new site is chosen, it loads that site's self-service features before
 * reporting success.
 */
using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Core.ESS
{
    /// <summary>
    /// The employee self-service module ("ess"), bound to the employee's site; the platform module supplies
    /// its screens.
    /// </summary>
    public abstract class ESSModuleCore : SiteManagerFunctionModule
    {
        public override string Id => "ess";
        public override string Title => "Employee";
        public override Type FirstViewModel => null;
        public override Type EditEnvironmentVM => null;

        /// <summary>The server's session: signing in goes through it.</summary>
        public override IAppSession[] Sessions => new IAppSession[] { TinyIoCContainer.Current.Resolve<IJDASessionService>() };

        /// <summary>
        /// Resolves the string service on each call, and Drawers builds new entries on each read,
        /// so titles use the strings registered at that moment.
        /// </summary>
        private static string Localise(string key) => TinyIoCContainer.Current.Resolve<IStringService>().Get(key);

        /// <summary>
        /// The fifth argument is the landing flag, as DMModuleCore's Drawer helper names it; only
        /// the schedule drawer sets it.
        /// </summary>
        public override IAppDrawer[] Drawers => new IAppDrawer[]
        {
            new AppDrawer(Localise("ess_schedule"), "ess_schedule", typeof(ScheduleWeekViewModel), Id, true),
            new AppDrawer(Localise("ess_punches"), "ess_punches", typeof(MyPunchesViewModel), Id),
            new AppDrawer(Localise("ess_shiftpickup"), "ess_shiftpickup", typeof(ShiftPickupListViewModel), Id),
            new AppDrawer(Localise("ess_timeoff"), "ess_timeoff", typeof(RaiseHolidayRequestViewModel), Id),
            new AppDrawer(Localise("ess_shiftswaps"), "ess_shiftswaps", typeof(MyShiftSwapsViewModel), Id),
            new AppDrawer(Localise("ess_availability"), "ess_availability", typeof(EmployeeScheduleRequirementsViewModel), Id),
            new AppDrawer(Localise("ess_profile"), "ess_profile", typeof(MyProfileViewModel), Id),
        };

        protected override void SetupModuleSettingsService()
        {
            // Taken from the container, whereas DMModuleCore builds its own
            // ESSModuleSettingsService from the business unit service.
            ModuleSettingsService = TinyIoCContainer.Current.Resolve<ESSModuleSettingsService>();
        }

        protected override void Init()
        {
        }

        /// <summary>The site's self-service features are read with the site.</summary>
        protected override async System.Threading.Tasks.Task<bool> SetupModuleForNewSite()
        {
            // Awaited, so the method finishes only after the features are loaded. It never returns
            // false; an exception from the load reaches the caller instead.
            await TinyIoCContainer.Current.Resolve<CalnoTec.Core.Services.IJDAConfigurationService>().LoadESSFeatures(Client, CurrentSite);
            return true;
        }
    }
}

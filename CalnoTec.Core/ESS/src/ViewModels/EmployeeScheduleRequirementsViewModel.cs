/*
 * Two screens share the employee info service. The first loads the current availability, builds
 * one week per rotation week through the inherited CreateDataForWeek, and shows the first week in
 * the detail area it inherits from the week editor. The second lists the availability requests.
 * Both start loading from OnViewInit without awaiting, set Loading around the service call, and
 * fall back to an empty list when the call fails or returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.Models.Availability;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// The employee's current availability, read only: a week per rotation week, the first one
    /// shown in detail, and the way to the availability requests.
    /// </summary>
    public class EmployeeScheduleRequirementsViewModel : EmployeeScheduleRequirementsAddWeekDetailViewModel
    {
        readonly IEmployeeInfoService m_employeeService;
        List<EmployeeAvailabilityRequestWeek> m_weeks;
        /// <summary>
        /// The model last loaded, kept to be passed on as "currentData" when a change request is
        /// opened; it stays null until a load succeeds, so OnAddRequest before then passes null.
        /// </summary>
        EmployeeAvailabilityRequestModel m_current;

        protected override string AnalyticsViewModelName => "ESS: Schedule Requirements";

        public List<EmployeeAvailabilityRequestWeek> Weeks
        {
            get => m_weeks;
            set
            {
                m_weeks = value;
                RaisePropertyChanged(() => Weeks);
            }
        }

        public EmployeeScheduleRequirementsViewModel(IConfigurationService configuration, IStringService stringService, IMobileDevice device, ESSModuleSettingsService moduleSettings, IEmployeeInfoService employeeService)
            : base(configuration, stringService, device, moduleSettings)
        {
            m_employeeService = employeeService;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            _ = Load();
        }

        public async Task Load()
        {
            Loading = true;
            var data = await m_employeeService.GetMyAvailabilityInformation();
            Loading = false;
            if (data?.Success != true || data.Object == null)
            {
                // A failed or empty answer leaves an empty week list, and WeekData keeps whatever
                // the base init set.
                Weeks = new List<EmployeeAvailabilityRequestWeek>();
                return;
            }
            m_current = data.Object;
            // The rotation week that today falls in, worked out from the rotation start and the
            // rotation length; CreateDataForWeek starts the list from that week.
            var weekNumber = AvailabilityHelper.CalculateWeekNumberForCycleStartDate(DateTime.Today, data.Object.RotationStart, data.Object.NumberOfWeeks);
            // Math.Max gives at least one week even when NumberOfWeeks is 0. With 3 weeks and
            // today in rotation week 2, indexes 0, 1 and 2 map through (2-1+i)%3+1 to weeks 2, 3
            // and 1, so the list starts at the current week.
            Weeks = Enumerable.Range(0, Math.Max(1, data.Object.NumberOfWeeks)).Select(i => CreateDataForWeek(data.Object, weekNumber, i)).ToList();
            // The first week, the one holding today, opens in detail.
            WeekData = Weeks.FirstOrDefault();
        }

        /// <summary>
        /// Shows the week picked in the list.
        /// </summary>
        public void OnSelectWeek(EmployeeAvailabilityRequestWeek week)
        {
            WeekData = week;
        }

        public void ShowRequests()
        {
            ShowViewModel<EmployeeScheduleRequirementsRequestsViewModel>();
        }

        /// <summary>
        /// Opens a change request on the current availability (the request screen's "currentData").
        /// </summary>
        public void OnAddRequest()
        {
            ShowViewModel<EmployeeScheduleRequirementsAddViewModel>(new { currentData = m_current });
        }
    }

    /// <summary>
    /// The employee's availability requests and their states.
    /// </summary>
    public class EmployeeScheduleRequirementsRequestsViewModel : CalnoTec.Core.ViewModels.WFMViewModel
    {
        readonly IEmployeeInfoService m_employeeService;
        List<EmployeeAvailabilityRequestData> m_requests;

        protected override string AnalyticsViewModelName => "ESS: Schedule Requirements (Requests)";

        public List<EmployeeAvailabilityRequestData> Requests
        {
            get => m_requests;
            set
            {
                m_requests = value;
                RaisePropertyChanged(() => Requests);
            }
        }

        public EmployeeScheduleRequirementsRequestsViewModel(IConfigurationService configuration, IStringService stringService, IEmployeeInfoService employeeService)
            : base(configuration, stringService)
        {
            m_employeeService = employeeService;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            _ = Load();
        }

        public async Task Load()
        {
            Loading = true;
            var result = await m_employeeService.GetMyAvailabilityRequestsList();
            Loading = false;
            // Any unsuccessful or missing result shows as no requests; nothing is passed to a
            // result handler.
            Requests = result?.Success == true ? result.Object : new List<EmployeeAvailabilityRequestData>();
        }
    }
}

/*
 * Builds the manager's approval list rows for shift swaps and availability change requests, and
 * backs the two detail screens where a manager approves or denies one of them. ApprovalData.Rows
 * turns a PELDAVIKApprovalRequestsBody into rows. The status text and highlight of those rows
 * follow the same status-code rules that decide AllowApproval on the detail screens. Each detail
 * screen takes its request object from the view configuration in OnViewInit and, after a
 * successful decision, closes with Params<bool>(true). The availability screen also builds one
 * week model per cycle week and opens a read-only week screen for a chosen week.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using WFM.Core;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Models.Availability;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.Models.Holiday;

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>
    /// An approvals row that is no time off request: a shift swap or an availability change request, in the time off
    /// rows' columns (employee, start, end, status and kind).
    /// </summary>
    public class ApprovalData : HolidayData
    {
        /// <summary>
        /// Set only on swap rows and null on availability rows, so a row's kind shows in which of
        /// the two is set.
        /// </summary>
        public PELDAVIKSwapShiftApproval Swap { get; set; }
        public PELDAVIKAvailabilityApproval Availability { get; set; }

        /// <summary>Still waiting on the manager: a swap "Pending", an availability request "Requested".</summary>
        public static bool Undecided(string statusCode) => statusCode == "Pending" || statusCode == "Requested";

        /// <summary>
        /// Any code that is neither undecided nor "Approved", null included, gets the denied text;
        /// Colour below splits the same three ways.
        /// </summary>
        public static string StatusText(string statusCode, IStringService localiser) =>
            localiser.Get(Undecided(statusCode) ? "pending_type" : statusCode == "Approved" ? "approved_type" : "denied_type");

        /// <summary>The time off rows' highlight of the status: pending, approved or denied.</summary>
        static string Colour(string statusCode) => Undecided(statusCode) ? "#FCE619" : statusCode == "Approved" ? "#38B54A" : "#ED2626";

        public static IEnumerable<ApprovalData> Rows(PELDAVIKApprovalRequestsBody body, IStringService localiser)
        {
            // The format is itself a localised string, so each language can order day, month and
            // year; a missing date shows as "-".
            string Date(DateTime? day) => day?.ToString(localiser.Get("dd/MM/yyyy")) ?? "-";
            // A null body or a null array yields no rows rather than throwing. Select is deferred,
            // so the localising runs again each time the result is enumerated. A swap row shows
            // both employees on two lines, and the day it is requested for as both start and end.
            var swaps = (body?.SwapShiftApprovals ?? new PELDAVIKSwapShiftApproval[0]).Select(s => new ApprovalData
            {
                Swap = s, ColorHighlight = Colour(s.StatusCode),
                Columns = new[] { $"{s.Swapper?.FullName}\n{s.Swappee?.FullName}", Date(s.RequestedFor), Date(s.RequestedFor), $"{StatusText(s.StatusCode, localiser)}\n{localiser.Get("manager_approval_shift_swap")}" }
            });
            // Availability rows take their dates from the request's date range; either bound may
            // be absent and then shows "-".
            var availability = (body?.AvailabilityApprovals ?? new PELDAVIKAvailabilityApproval[0]).Select(a => new ApprovalData
            {
                Availability = a, ColorHighlight = Colour(a.StatusCode),
                Columns = new[] { a.Employee?.FullName, Date(a.Availability?.DateRange?.Start), Date(a.Availability?.DateRange?.End), $"{StatusText(a.StatusCode, localiser)}\n{localiser.Get("manager_approval_availability")}" }
            });
            // Swaps come first, then availability requests, each in the order the body gives them.
            return swaps.Concat(availability);
        }
    }

    /// <summary>A shift swap both employees agreed to ("swap"); the manager approves or denies it.</summary>
    public class ManagerApprovalDetailsViewModel : WFMViewModelWithService
    {
        /// <summary>
        /// Read from the "swap" configuration value; null when none was passed, which keeps
        /// AllowApproval false.
        /// </summary>
        private PELDAVIKSwapShiftApproval m_swap;

        protected override string AnalyticsViewModelName => "MGR: Swap Approval";
        public string Summary { get; private set; }
        public bool AllowApproval => m_swap != null && ApprovalData.Undecided(m_swap.StatusCode);

        public ManagerApprovalDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_swap = values.GetObject<PELDAVIKSwapShiftApproval>("swap");
            Summary = values.GetString("summary");
            base.OnViewInit(values);
        }

        /// <summary>
        /// Everything shown arrives through OnViewInit, so there is nothing to fetch.
        /// </summary>
        protected override Task LoadData() => Task.CompletedTask;

        public Task Approve() => Decide(true);
        public Task Deny() => Decide(false);

        private async Task Decide(bool approve)
        {
            // Loading is reset in finally, so it clears even when parsing or the service call
            // throws.
            Loading = true;
            try
            {
                // Both IDs are strings parsed with the invariant culture; a non-numeric value
                // throws FormatException out of Decide. The screen closes with true only when
                // Check returns true; otherwise it stays open.
                if (Check(await m_service.DecideSwap(int.Parse(m_swap.ID, CultureInfo.InvariantCulture), int.Parse(m_swap.SwappeeScheduledShiftID, CultureInfo.InvariantCulture), approve)))
                    Close(new Params<bool>(true));
            }
            finally { Loading = false; }
        }
    }

    /// <summary>
    /// An employee's availability change request ("request"): its weeks, one shown in detail (a week opens on its
    /// own), and approving or denying it.
    /// </summary>
    public class ManagerAvailabilityApprovalDetailsViewModel : EmployeeScheduleRequirementsAddWeekDetailViewModel
    {
        private readonly ISiteMgrService m_service;
        private readonly ResultHandler m_resultHandler;
        private PELDAVIKAvailabilityApproval m_request;

        protected override string AnalyticsViewModelName => "MGR: Availability Approval";
        public List<EmployeeAvailabilityRequestWeek> Weeks { get; private set; } = new List<EmployeeAvailabilityRequestWeek>();
        public string Summary { get; private set; }
        public bool AllowApproval => m_request != null && ApprovalData.Undecided(m_request.StatusCode);

        public ManagerAvailabilityApprovalDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService, IMobileDevice device, ESSModuleSettingsService moduleSettings)
            : base(configuration, stringService, device, moduleSettings)
        {
            m_service = service;
            m_resultHandler = resultHandler;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            m_request = values.GetObject<PELDAVIKAvailabilityApproval>("request");
            // Without a request or its availability the method returns early, leaving Weeks empty
            // and Summary null.
            if (m_request?.Availability == null)
                return;
            var model = new EmployeeMyAvailabilityRequest(m_request.Availability);
            // Math.Max keeps at least one week, so First() below never throws on an empty list.
            // Week indexes run from 0, e.g. 3 weeks give 0, 1 and 2.
            Weeks = Enumerable.Range(0, Math.Max(1, model.NumberOfWeeks)).Select(i => CreateDataForWeek(model, 0, i)).ToList();
            WeekData = Weeks.First();
            // Three lines: employee name, start date in the localised format, and the request's
            // comment; a missing piece leaves its line empty.
            Summary = $"{m_request.Employee?.FullName}\n{m_request.Availability.DateRange?.Start?.ToString(Localiser.Get("dd/MM/yyyy"))}\n{m_request.Comment}";
            RaiseModelChanged();
        }

        public void OnSelectWeek(EmployeeAvailabilityRequestWeek week)
        {
            // A null week is ignored; the week object itself is passed as "weekData" to the
            // read-only week screen.
            if (week != null)
                ShowViewModel<ManagerAvailabilityApprovalWeekDetailViewModel>(new { weekData = week });
        }

        public Task Approve() => Decide(true);
        public Task Deny() => Decide(false);

        private async Task Decide(bool approve)
        {
            Loading = true;
            try
            {
                // The request's own comment is sent back with the decision.
                var result = await m_service.DecideAvailability(m_request.ID, approve, m_request.Comment);
                // Failures are handled here rather than through Check: the result handler gets the
                // first try, and an unknown error is shown only when it declines.
                if (result.Success)
                    Close(new Params<bool>(true));
                else if (!m_resultHandler.TryHandleResponse(result))
                    m_resultHandler.ShowUnknownError(result);
            }
            finally { Loading = false; }
        }
    }

    /// <summary>One week ("weekData") of an availability change request, read only.</summary>
    public class ManagerAvailabilityApprovalWeekDetailViewModel : EmployeeScheduleRequirementsAddWeekDetailViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Availability Approval Week";

        public ManagerAvailabilityApprovalWeekDetailViewModel(IConfigurationService configuration, IStringService stringService, IMobileDevice device, ESSModuleSettingsService moduleSettings)
            : base(configuration, stringService, device, moduleSettings) { }
    }
}

/*
 * Concrete manager screens built on the list base. Each LoadItems queries the site service, stops
 * through Check on a failed result, and turns the answer into rows whose Columns drive display,
 * search and filter. Row taps navigate with an anonymous parameter object. Several screens join
 * timecards or summaries with the team list to get names, and with the job-name map to get job
 * titles. The schedule and timecard screens hook Load onto their date spinner, and the KPI screen
 * uses a separate, non-list base with the same load-on-open and Check pattern.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Common;
using CalnoTec.Core.Controls;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.Models.DailyOverview;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.Services.Schedule.Abstract;
using CalnoTec.Core.Models.Employee;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;
using TinyIoC;

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>The site's employees: name, primary job (the filter) and status; a row opens the employee.</summary>
    public class ManagerMyTeamViewModel : ManagerListViewModel<ManagerDataRow>
    {
        protected override string AnalyticsViewModelName => "MGR: My Team";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_job", "manager_column_status" };
        /// <summary>
        /// The filter offers the primary job names.
        /// </summary>
        protected override int FilterColumn => 1;

        public ManagerMyTeamViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadItems()
        {
            // Rows are replaced only on a successful team result; otherwise the previous rows
            // stay.
            var team = await m_service.GetTeam();
            if (Check(team))
                SetItems(team.Object.Select(e => new ManagerDataRow
                {
                    Item = e,
                    Columns = new[] { $"{e.LastName}, {e.FirstName}", e.PrimaryJobName, Localiser.Get(e.IsBorrowed ? "manager_team_borrowed" : e.IsActive ? "manager_team_active" : "manager_team_inactive") }
                }));
        }

        public void RowSelected(ManagerDataRow row)
        {
            // Rows not holding an employee are ignored, and a missing EmployeeID is sent as 0.
            if (row?.Item is PELDAVIKEmployeeContactInformation e)
                ShowViewModel<ManagerEmployeeDetailsViewModel>(new { employeeId = e.EmployeeID.GetValueOrDefault() });
        }
    }

    /// <summary>
    /// The store's day: each employee's shift with its punches from the site timecards, how much of the schedule was
    /// worked (coverage) and worked without exceptions (accuracy); an employee opens the punch edit of the shift.
    /// </summary>
    public class ManagerScheduleViewModel : ManagerListViewModel<EmployeeShift>
    {
        private readonly IScheduleModelService m_scheduleModel;
        /// <summary>
        /// Narrows the visible rows to shifts with exceptions; see Shows.
        /// </summary>
        private bool m_filteredToExceptions;

        protected override string AnalyticsViewModelName => "MGR: Schedule";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_job", "manager_column_start", "manager_column_end" };
        protected override int FilterColumn => 1;

        /// <summary>The day the date spinner shows; a new day loads.</summary>
        public IDateSpinnerHandler DateSpinner { get; }
        /// <summary>
        /// The spinner holds the only copy of the day: Date reads and writes its current date.
        /// </summary>
        public DateTime Date { get => DateSpinner.CurrentDate; set => DateSpinner.CurrentDate = value; }
        /// <summary>
        /// Index of the first row whose shift ends at or after the load time, or 0 when there is
        /// none.
        /// </summary>
        public int CenterOnIndex { get; private set; }
        public string ScheduleCoverage { get; private set; }
        public string Accuracy { get; private set; }

        public bool FilteredToExceptions
        {
            get => m_filteredToExceptions;
            // Toggling rebuilds from the rows already loaded, without a new service call.
            set { m_filteredToExceptions = value; Rebuild(); }
        }

        public ManagerScheduleViewModel(ISiteMgrService service, IScheduleModelService scheduleModel, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService)
        {
            m_scheduleModel = scheduleModel;
            DateSpinner = new DateSpinnerHandler(stringService, configuration, TinyIoCContainer.Current.Resolve<IModuleSettingsService>());
            // Starts on today with a one-day period.
            DateSpinner.Init(DateTime.Today, CalnoTec.Core.Controls.DateSpinner.TimePeriod.Day);
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // This is wired after base.OnViewInit, whose Load has already read today; later
            // spinner changes call Load.
            DateSpinner.OnUpdatedDate = Load;
        }

        public void RetrieveDataCurrent()
        {
            // Jumping back to today goes through the spinner like any other date change.
            Date = DateTime.Today;
        }

        /// <summary>
        /// A null exception array counts as no exceptions, so such shifts are hidden in
        /// exceptions-only mode.
        /// </summary>
        protected override bool Shows(EmployeeShift item) => base.Shows(item) && (!m_filteredToExceptions || item.Shift.Exceptions?.Length > 0);

        protected override async Task LoadItems()
        {
            var team = await m_service.GetTeam();
            var timecards = await m_service.GetSiteTimecards(Date);
            // Both requests are awaited before either is checked, and both must succeed before any
            // state changes.
            if (!Check(team) || !Check(timecards))
                return;
            // Replaces whatever schedule the model held with an empty one whose local
            // business-unit time is the load time.
            m_scheduleModel.Schedule = new PELDAVIKScheduleData { BUSettings = new PELDAVIKBusinessUnitSettings { LocalBusinessUnitTime = DateTime.Now } };
            // The job names come back as a plain dictionary, with no result to check.
            var jobs = await m_service.GetJobNames();
            // One row per timecard, in service order. An employee missing from the team list gets
            // a minimal contact built from the timecard's id, with the full name as last name.
            var shifts = timecards.Object.Select(t => Row(t, team.Object.FirstOrDefault(e => e.EmployeeID == t.EmployeeID) ?? new PELDAVIKEmployeeContactInformation { EmployeeID = t.EmployeeID, LastName = t.EmployeeFullName }, jobs)).ToList();
            // Unscheduled timecards are left out of both figures. Example: 8 scheduled and 6
            // punched in give coverage 75%; if 3 of those 6 have no exceptions, accuracy is 50%.
            var scheduled = timecards.Object.Where(t => t.ScheduledShiftID.HasValue).ToList();
            var worked = scheduled.Where(t => t.PunchedStart.HasValue).ToList();
            ScheduleCoverage = Percent(worked.Count, scheduled.Count);
            Accuracy = Percent(worked.Count(t => t.PunchExceptions == null || t.PunchExceptions.Length == 0), worked.Count);
            // FindIndex returns -1 when every shift has ended or the list is empty; Math.Max turns
            // that into 0.
            CenterOnIndex = Math.Max(0, shifts.FindIndex(s => s.Shift.End >= DateTime.Now));
            RaisePropertyChanged(() => ScheduleCoverage);
            RaisePropertyChanged(() => Accuracy);
            RaisePropertyChanged(() => CenterOnIndex);
            // The figures are raised before the rows arrive through SetItems.
            SetItems(shifts);
        }

        /// <summary>
        /// A timecard's row: its shift as a schedule event (which keeps the job) with the punches; the timecard's
        /// exceptions are the row's. An unscheduled timecard has no scheduled times, so no End.
        /// </summary>
        static EmployeeShift Row(PELDAVIKSiteTimecard t, PELDAVIKEmployeeContactInformation employee, Dictionary<int, string> jobs)
        {
            // Takes the first of the timecard's job ids that the name map knows. Unknown ids are
            // skipped, and no known id gives an empty job.
            var job = t.JobIDs?.Where(jobs.ContainsKey).Select(id => jobs[id]).FirstOrDefault() ?? string.Empty;
            // An unscheduled timecard gets ShiftId 0, and IsUnscheduled marks it.
            var shift = new EmployeeShift(new EmployeeDetails(employee, null), new ShiftSummary(new ScheduleEvent
            {
                EventType = ScheduleEventType.Shift, EventColour = "0x00FFFFFF", ShiftRole = job, JobDetails = new List<JobDetail>(),
                Start = t.ScheduledStart, End = t.ScheduledEnd, ShiftId = t.ScheduledShiftID ?? 0, PunchedShiftId = t.PunchedShiftID
            }, t, ShiftSummaryType.Timecard) { WeekScheduledHours = t.NetScheduledHours }) { IsUnscheduled = !t.ScheduledShiftID.HasValue };
            // A null exception array adds nothing.
            shift.Exceptions.ShiftExceptions.AddRange(t.PunchExceptions ?? new string[0]);
            // A shift with no scheduled end shows an empty fourth column, the one under the end
            // header, instead of a formatted minimum date.
            if (shift.Shift.End == DateTime.MinValue)
                shift.Columns[3] = string.Empty;
            return shift;
        }

        /// <summary>
        /// Returns "-" for a zero whole instead of dividing. Otherwise Math.Round rounds half to
        /// even: 2 of 3 gives 66.67, shown as "67%", and 1 of 8 gives 12.5, shown as "12%".
        /// </summary>
        static string Percent(int part, int whole) => whole == 0 ? "-" : $"{Math.Round(100.0 * part / whole)}%";

        public void ShowEditPunches(EmployeeShift shift)
        {
            // Ids missing on the shift are sent as 0.
            if (shift?.Shift != null)
                ShowViewModel<ManagerEditPunchesViewModel>(new { employeeId = shift.Employee.EmployeeID, shiftId = shift.Shift.ShiftId ?? 0, punchedShiftId = shift.Shift.PunchedShiftId ?? 0 });
        }

        /// <summary>The punch edit screen closed after storing a change: the day is read again.</summary>
        public void OnReturn(bool changed)
        {
            if (changed)
                Load();
        }
    }

    /// <summary>Time off requests of the site from a month back to three months ahead; a request opens its details.</summary>
    public class ManagerTimeOffViewModel : ManagerListViewModel<HolidayData>
    {
        protected override string AnalyticsViewModelName => "MGR: Time Off";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_start", "manager_column_end", "manager_column_status" };
        /// <summary>
        /// The filter offers the request statuses.
        /// </summary>
        protected override int FilterColumn => 3;
        /// <summary>
        /// Passed to the service query; the approvals screen overrides it.
        /// </summary>
        protected virtual bool PendingOnly => false;

        public ManagerTimeOffViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadItems()
        {
            // The window is recomputed from today on every load, so it follows the calendar day.
            var requests = await m_service.GetTimeOffRequests(DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(3), PendingOnly);
            if (Check(requests))
                SetItems(requests.Object.Select(r => new HolidayData(new HolidayRequest(r), true)));
        }

        public virtual void RowSelected(HolidayData row)
        {
            // Rows without a request do not navigate.
            if (row?.Request != null)
                ShowViewModel<ManagerTimeOffDetailsViewModel>(new { employeeId = row.Request.EmployeeID, requestId = row.Request.ID });
        }

        public void OnReturn(bool changed)
        {
            if (changed)
                Load();
        }
    }

    /// <summary>Requests waiting for the manager; the history tab shows the ones already decided.</summary>
    public class ManagerApprovalsViewModel : ManagerTimeOffViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Approvals";
        /// <summary>
        /// The default tab asks only for pending requests, and the history tab asks for all of
        /// them.
        /// </summary>
        protected override bool PendingOnly => !DisplayHistoricApprovals;
        public bool DisplayHistoricApprovals { get; private set; }

        public ManagerApprovalsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService)
        {
            Title = Localiser.Get("manager_approvals");
        }

        /// <summary>
        /// Rows with a request show only when their decided state fits the tab: decided ones on
        /// history, undecided ones otherwise. Rows without a request pass this check.
        /// </summary>
        protected override bool Shows(HolidayData item) => base.Shows(item) && (item.Request == null || DisplayHistoricApprovals != ManagerTimeOffDetailsViewModel.Undecided(item.Request));

        /// <summary>The time off requests, then the shift swaps and availability change requests.</summary>
        protected override async Task LoadItems()
        {
            // The base step has already called SetItems with the time off rows, or kept the
            // earlier rows if it failed. Approval rows are appended to whatever Items then holds,
            // and a failed approvals call leaves only that first step's rows.
            await base.LoadItems();
            var approvals = await m_service.GetApprovals(DisplayHistoricApprovals);
            if (Check(approvals))
                SetItems(Items.Concat(ApprovalData.Rows(approvals.Object, Localiser)));
        }

        /// <summary>A swap opens the swap's approval, an availability request its weeks; a time off request its details.</summary>
        public override void RowSelected(HolidayData row)
        {
            // Rows that are not approval rows, or that hold neither a swap nor an availability
            // request, fall through to the time off details.
            var approval = row as ApprovalData;
            if (approval?.Swap != null)
                ShowViewModel<ManagerApprovalDetailsViewModel>(new { swap = approval.Swap, summary = string.Join("\n", approval.Columns) });
            else if (approval?.Availability != null)
                ShowViewModel<ManagerAvailabilityApprovalDetailsViewModel>(new { request = approval.Availability });
            else
                base.RowSelected(row);
        }

        public void ShowHistory(bool history)
        {
            DisplayHistoricApprovals = history;
            RaisePropertyChanged(() => DisplayHistoricApprovals);
            // The tab changes both PendingOnly and the approvals query, so a full reload is needed
            // rather than a Rebuild.
            Load();
        }
    }

}

// The timecard and pay summary screens (014) import only CalnoTec.Core.MGR.
namespace CalnoTec.Core.MGR
{
    using CalnoTec.Core.MGR.ViewModels;

    /// <summary>Hours of each employee over the pay week: scheduled, worked, exceptions.</summary>
    public class ManagerTimecardSummaryViewModel : ManagerListViewModel<ManagerDataRow>
    {
        protected override string AnalyticsViewModelName => "MGR: Timecards";
        /// <summary>
        /// No FilterColumn override, so filtering is unavailable here.
        /// </summary>
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_scheduled", "manager_column_worked", "manager_column_exceptions" };

        /// <summary>The pay week the date spinner shows, from the site's first day of the week; a new week loads.</summary>
        public IDateSpinnerHandler DateSpinner { get; }
        /// <summary>
        /// The spinner holds the only copy of the week start.
        /// </summary>
        public DateTime WeekStart { get => DateSpinner.CurrentDate; set => DateSpinner.CurrentDate = value; }

        public ManagerTimecardSummaryViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService)
        {
            DateSpinner = new DateSpinnerHandler(stringService, configuration, TinyIoCContainer.Current.Resolve<IModuleSettingsService>());
            // Starts on the week containing today with a one-week period.
            DateSpinner.Init(DateTime.Today, CalnoTec.Core.Controls.DateSpinner.TimePeriod.Week);
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // Hooked after base.OnViewInit's own first Load, so later week changes reload.
            DateSpinner.OnUpdatedDate = Load;
        }

        /// <summary>
        /// Shared by the pay screens. It returns each summary paired with a display name, or null
        /// when either call failed, so callers know to stop. The range runs seven days from
        /// WeekStart, both ends included. Names come from the team as "Last, First", and an
        /// employee not in the team shows their id.
        /// </summary>
        protected async Task<List<(PELDAVIKEmployeeTimecardSummary Summary, string Name)>> LoadSummaries()
        {
            var team = await m_service.GetTeam();
            var summaries = await m_service.GetTimecardSummary(WeekStart, WeekStart.AddDays(6));
            if (!Check(team) || !Check(summaries))
                return null;
            return summaries.Object.Select(s => (s, team.Object.Where(e => e.EmployeeID == s.EmployeeID).Select(e => $"{e.LastName}, {e.FirstName}").FirstOrDefault() ?? s.EmployeeID.ToString())).ToList();
        }

        protected override async Task LoadItems()
        {
            var rows = await LoadSummaries();
            if (rows != null)
                SetItems(rows.Select(r => new ManagerDataRow { Item = r.Summary, Columns = new[] { r.Name, Hours(r.Summary.ScheduledHours), Hours(r.Summary.TotalHours), (r.Summary.ExceptionCount ?? 0).ToString() } }));
        }

        /// <summary>
        /// Two decimals in the current culture, with null as 0: 7.5 becomes "7.50".
        /// </summary>
        protected static string Hours(double? hours) => (hours ?? 0).ToString("0.00", CultureInfo.CurrentCulture);
    }

    /// <summary>The pay week by category (net, other, adjustment hours) with the total paid; a category opens its employees.</summary>
    public class ManagerPaySummaryViewModel : ManagerTimecardSummaryViewModel
    {
        /// <summary>
        /// Keys are localisation keys. A key labels the row, travels as the navigation parameter
        /// and becomes the details screen's title. Each value picks that category's hours from one
        /// employee's summary, with null counted as 0 by the callers.
        /// </summary>
        public static readonly Dictionary<string, Func<PELDAVIKEmployeeTimecardSummary, double?>> Categories = new Dictionary<string, Func<PELDAVIKEmployeeTimecardSummary, double?>>
        {
            { "paysummary_net_hours", s => s.NetHours }, { "paysummary_other_hours", s => s.OtherHours }, { "paysummary_adjustment_hours", s => s.AdjustmentHours }
        };

        protected override string AnalyticsViewModelName => "MGR: Pay Summary";
        protected override string[] Headers => new[] { "manager_column_category", "manager_column_hours" };
        public string TotalAmountLabel { get; private set; }

        public ManagerPaySummaryViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadItems()
        {
            var rows = await LoadSummaries();
            if (rows == null)
                return;
            // Sum of paid amounts over all employees, with null as 0, formatted as currency in the
            // current culture.
            TotalAmountLabel = rows.Sum(r => r.Summary.PaidAmount ?? 0).ToString("C", CultureInfo.CurrentCulture);
            RaisePropertyChanged(() => TotalAmountLabel);
            // One row per category, summing that category over every employee. Item holds the key
            // so that RowSelected can pass it on.
            SetItems(Categories.Select(c => new ManagerDataRow { Item = c.Key, Columns = new[] { Localiser.Get(c.Key), Hours(rows.Sum(r => c.Value(r.Summary) ?? 0)) } }));
        }

        public void RowSelected(ManagerDataRow row)
        {
            if (row?.Item is string category)
                ShowViewModel<ManagerPaySummaryCategoryDetailsViewModel>(new { category, weekStart = WeekStart.ToString("o") });
        }
    }

    /// <summary>One pay category's hours per employee.</summary>
    public class ManagerPaySummaryCategoryDetailsViewModel : ManagerTimecardSummaryViewModel
    {
        private string m_category;
        protected override string AnalyticsViewModelName => "MGR: Pay Category";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_hours" };
        public string TotalAmountLabel { get; private set; }

        public ManagerPaySummaryCategoryDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            // The parameters are read before base.OnViewInit, because that call runs Load, and
            // LoadItems needs the category and week.
            m_category = values.GetString("category");
            // A missing week falls back to today, parsed the same way it was written.
            WeekStart = DateTime.Parse(values.GetString("weekStart", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            Title = Localiser.Get(m_category);
            base.OnViewInit(values);
        }

        protected override async Task LoadItems()
        {
            var rows = await LoadSummaries();
            // A missing or unknown category stops without setting rows.
            if (rows == null || !ManagerPaySummaryViewModel.Categories.TryGetValue(m_category ?? string.Empty, out var hours))
                return;
            // Here the label holds the category's total hours, formatted like the rows, not a
            // money amount.
            TotalAmountLabel = Hours(rows.Sum(r => hours(r.Summary) ?? 0));
            RaisePropertyChanged(() => TotalAmountLabel);
            SetItems(rows.Select(r => new ManagerDataRow { Item = r.Summary, Columns = new[] { r.Name, Hours(hours(r.Summary)) } }));
        }
    }

}

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>Each timecard of the day: planned and punched times with exceptions; an employee opens the punch edit.</summary>
    public class ManagerDailyOverviewViewModel : ManagerListViewModel<DailyOverviewDetails>
    {
        protected override string AnalyticsViewModelName => "MGR: Daily Overview";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_job", "manager_column_times" };
        /// <summary>
        /// There is no spinner; the day is whatever Date holds when Load runs.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Today;

        public ManagerDailyOverviewViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadItems()
        {
            var team = await m_service.GetTeam();
            var timecards = await m_service.GetSiteTimecards(Date);
            if (!Check(team) || !Check(timecards))
                return;
            var jobs = await m_service.GetJobNames();
            // Unknown job ids show as their number, while the schedule screen leaves them blank.
            string Job(int id) => jobs.TryGetValue(id, out var name) ? name : id.ToString();
            // Only the first job id shows. The third column stays empty, so search and filter
            // never match on it.
            SetItems(timecards.Object.Select(t => new DailyOverviewDetails { Timecard = new SiteTimecardEntry(t, Job), Columns = new[] { t.EmployeeFullName, t.JobIDs?.Length > 0 ? Job(t.JobIDs[0]) : string.Empty, string.Empty } }));
        }

        /// <summary>An employee's name opens the punch edit of the day's shift, as on the Schedule.</summary>
        public void ShowEditPunches(DailyOverviewDetails row)
        {
            if (row?.Timecard != null)
                ShowViewModel<ManagerEditPunchesViewModel>(new { employeeId = row.Timecard.EmployeeID, shiftId = row.Timecard.ShiftID ?? 0, punchedShiftId = row.Timecard.PunchedShiftID ?? 0 });
        }

        /// <summary>The punch edit screen closed after storing a change: the day is read again.</summary>
        public void OnReturn(bool changed)
        {
            if (changed)
                Load();
        }
    }

    /// <summary>The punch exceptions of the site's pay week: employee, day and exception (the filter).</summary>
    public class ManagerPunchExceptionsViewModel : ManagerListViewModel<ManagerDataRow>
    {
        protected override string AnalyticsViewModelName => "MGR: Punch Exceptions";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_date", "manager_column_exceptions" };
        /// <summary>
        /// The filter offers the exception names.
        /// </summary>
        protected override int FilterColumn => 2;
        /// <summary>
        /// Computed once at construction, from today and the module's first day of the week.
        /// </summary>
        public DateTime WeekStart { get; set; } = DateTime.Today.GetStartOfWeek(TinyIoCContainer.Current.Resolve<IModuleSettingsService>().FirstDayOfWeek.DayOfWeek);

        public ManagerPunchExceptionsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadItems()
        {
            // Seven days from WeekStart, both ends included.
            var exceptions = await m_service.GetPunchExceptions(WeekStart, WeekStart.AddDays(6));
            if (Check(exceptions))
                SetItems(exceptions.Object.Select(x => new ManagerDataRow { Item = x, Columns = new[] { x.EmployeeFullName, x.BusinessDate.ToString("d", CultureInfo.CurrentCulture), x.ExceptionName } }));
        }
    }

    /// <summary>The store's week in figures from its timecards: punch exceptions, unpaired punches and schedule accuracy.</summary>
    public class ManagerKPIOverviewViewModel : WFMViewModelWithService
    {
        protected override string AnalyticsViewModelName => "MGR: KPI Overview";
        public List<KPIData> Data { get; private set; }

        public ManagerKPIOverviewViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadData()
        {
            // Reads the seven days ending today with one request per day, oldest first. Any failed
            // day stops the whole load and leaves Data as it was, which is null before the first
            // success.
            var days = new List<PELDAVIKSiteTimecard>();
            for (var day = DateTime.Today.AddDays(-6); day <= DateTime.Today; day = day.AddDays(1))
            {
                var timecards = await m_service.GetSiteTimecards(day);
                if (!Check(timecards))
                    return;
                days.AddRange(timecards.Object);
            }
            // The KPI query starts on the same first day as the timecard loop.
            var kpis = await m_service.GetKPIs(DateTime.Today.AddDays(-6));
            if (!Check(kpis))
                return;
            // Worked means punched in.
            var worked = days.Where(t => t.PunchedStart.HasValue).ToList();
            // ScheduleAccuracy is a fraction from 0 to 1, not a percent: 4 clean scheduled shifts
            // among 5 worked give 0.8. Unlike the schedule screen, unscheduled worked timecards
            // count in the divisor and never as accurate. UnpairedPunches counts worked timecards
            // with no punch out.
            Data = new List<KPIData> { new KPIData
            {
                Title = Localiser.Get("manager_weeklyreport_overview"), IsOverview = true, IsLoaded = true,
                ScheduleEdits = kpis.Object.Sum(k => k.ScheduleEdits ?? 0), PunchAdjustments = kpis.Object.Sum(k => k.PunchAdjustments ?? 0),
                PayAdjustments = kpis.Object.Sum(k => k.PayAdjustments ?? 0), PayAdjustmentAmount = kpis.Object.Sum(k => k.PayAdjustmentAmount ?? 0),
                PunchExceptions = days.Sum(t => t.PunchExceptions?.Length ?? 0),
                UnpairedPunches = worked.Count(t => !t.PunchedEnd.HasValue),
                ScheduleAccuracy = worked.Count == 0 ? 0 : worked.Count(t => t.ScheduledShiftID.HasValue && (t.PunchExceptions?.Length ?? 0) == 0) / (decimal)worked.Count
            } };
            RaisePropertyChanged(() => Data);
        }
    }

    /// <summary>A manager screen that loads on open and on reload through the site manager service.</summary>
    public abstract class WFMViewModelWithService : CalnoTec.Core.ViewModels.WFMViewModel
    {
        /// <summary>
        /// Set once in the constructor and used by subclasses' LoadData.
        /// </summary>
        protected readonly ISiteMgrService m_service;
        protected readonly ResultHandler m_resultHandler;

        protected WFMViewModelWithService(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(configuration, stringService)
        {
            m_service = service;
            m_resultHandler = resultHandler;
        }

        protected abstract Task LoadData();

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Load();
        }

        public override void OnViewReload()
        {
            base.OnViewReload();
            Load();
        }

        /// <summary>
        /// Same pattern as the list base: callers cannot await it, and Loading is cleared in the
        /// finally block whether LoadData completes or throws.
        /// </summary>
        public async void Load()
        {
            Loading = true;
            try { await LoadData(); }
            finally { Loading = false; }
        }

        protected bool Check(PELDAVIK.WFM.API.Common.Result result)
        {
            // The handler gets the first chance at a failure, and the generic error shows only
            // when it declines. The result's Success is returned either way.
            if (!result.Success && !m_resultHandler.TryHandleResponse(result))
                m_resultHandler.ShowUnknownError(result);
            return result.Success;
        }
    }
}

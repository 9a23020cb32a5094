/*
 * Backs the manager's editing and viewing screens: shift times, job choice, penalty reasons, a
 * shift's parts, the weekly metric report, filter groups, secondary jobs, employee schedules and
 * schedule requirements. Picker screens read their input from the view configuration in OnViewInit
 * and hand their result back through Close with a Params or selection object. ShiftViewModel opens
 * ShiftTimeViewModel and takes the times back through OnReturn. Screens built on
 * WFMViewModelWithService fetch through ISiteMgrService in LoadData and stop at the first response
 * Check rejects, leaving earlier data in place. Dates travel between screens as round-trip ("o")
 * strings and are parsed back with DateTimeStyles.RoundtripKind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Schedule.Models;
using CalnoTec.Core.Common;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.Models.Availability;
using CalnoTec.Core.MGR.Models.Schedule;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.Models.WeeklyReport;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.MGR.ViewModels.ShiftEdit
{
    /// <summary>Start and end of a shift or shift detail in 15 minute steps; applying hands both back.</summary>
    public class ShiftTimeViewModel : WFMViewModel
    {
        /// <summary>
        /// Shortest shift in hours; DurationIsLessThanMinShift measures against it.
        /// </summary>
        public const double MinShiftHours = 1;
        private DateTime m_start, m_end;
        protected override string AnalyticsViewModelName => "MGR: Shift Time";

        public DateTime Start { get => m_start; set { m_start = value; Changed(); } }
        public DateTime End { get => m_end; set { m_end = value; Changed(); } }
        /// <summary>
        /// An end at or before the start is taken as the next day: 22:00 to 06:00 gives 8 hours,
        /// and equal times give 24.
        /// </summary>
        public double Hours => (End > Start ? End - Start : End.AddDays(1) - Start).TotalHours;
        public string DurationText => string.Format(CultureInfo.CurrentCulture, Localiser.Get("shift_duration_format", "{0:0.00}"), Hours);
        /// <summary>Hours short of the shortest shift allowed; 0 when the shift is long enough.</summary>
        public double DurationIsLessThanMinShift => Math.Max(0, MinShiftHours - Hours);

        public ShiftTimeViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // The fields are set directly, so no change notification is raised while initialising.
            m_start = Parse(values.GetString("start"));
            m_end = Parse(values.GetString("end"));
        }

        /// <summary>
        /// A missing value falls back to today at midnight; RoundtripKind keeps the UTC or local
        /// Kind an "o" string carries.
        /// </summary>
        static DateTime Parse(string text) => text == null ? DateTime.Today : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

        /// <summary>
        /// Raised for Start, End and DurationText after a change to either time.
        /// </summary>
        void Changed()
        {
            RaisePropertyChanged(() => Start);
            RaisePropertyChanged(() => End);
            RaisePropertyChanged(() => DurationText);
        }

        /// <summary>
        /// Applies the same next-day rule as Hours: 22:00 to 06:00 hands back 06:00 of the
        /// following day as the end.
        /// </summary>
        public void OnApply() => Close(new Params<DateTime, DateTime>(Start, End > Start ? End : End.AddDays(1)));
    }

    /// <summary>The times of a break or meal added to a shift.</summary>
    public class AddShiftDetailViewModel : ShiftTimeViewModel
    {
        public AddShiftDetailViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // The heading comes from the "title" value the opener supplies.
            Title = values.GetString("title");
        }
    }

    /// <summary>Picks the job of a shift from the site's jobs.</summary>
    public class ShiftTypeViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Shift Type";
        public string PageTitle => Localiser.Get("select_job");
        public List<string> Jobs { get; private set; } = new List<string>();

        public ShiftTypeViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // Jobs arrive as one "|"-separated string; empty pieces are dropped and a missing
            // value gives no jobs, e.g. "Cook||Server" gives Cook and Server.
            Jobs = (values.GetString("jobs") ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// The chosen job text is handed back as given.
        /// </summary>
        public void JobSelected(string job) => Close(new Params<string>(job));
    }

    /// <summary>The penalty a schedule change costs under the site's threshold for the shift's date.</summary>
    public class PenaltyThresholdViewModel : WFMViewModel
    {
        private readonly IJDAPenaltyThresholdService m_thresholds;
        protected override string AnalyticsViewModelName => "MGR: Penalty Threshold";
        public PenaltyThreshold PenaltyThreshold { get; private set; }
        public string EmployeeName { get; private set; }
        public string ShiftDate { get; private set; }
        public string Change { get; private set; }
        public PenaltyReason Reason { get; set; }
        public bool SaveButtonEnabled => Reason != null;

        public PenaltyThresholdViewModel(IJDAPenaltyThresholdService thresholds, IConfigurationService configuration, IStringService stringService) : base(configuration, stringService)
        {
            m_thresholds = thresholds;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // A missing date means today; it is read as a round-trip string and shown in the
            // current culture's short date pattern.
            var date = DateTime.Parse(values.GetString("date", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            EmployeeName = values.GetString("employeeName");
            ShiftDate = date.ToString("d", CultureInfo.CurrentCulture);
            Change = values.GetString("change");
            // The threshold closest to the shift's date is looked up synchronously while the
            // screen opens.
            PenaltyThreshold = m_thresholds.GetClosestPenaltyThreshold(date, false);
        }

        public void Save() => Close(new Params<PenaltyReason>(Reason));
    }
}

namespace CalnoTec.Core.MGR.ShiftEdit.ViewModels
{
    /// <summary>A shift's parts (the shift, its breaks and meals) as sections of items; saving hands the shift back.</summary>
    public class ShiftViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Shift";
        public bool Editable { get; private set; }
        public bool AllowDelete { get; private set; }
        public bool HasChanges { get; private set; }
        public bool CanSave => Editable && HasChanges;
        public string CancelButtonText => Localiser.Get("edit_shift_cancel_button");
        public List<ShiftSection> ShiftItems { get; private set; } = new List<ShiftSection>();
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }

        public ShiftViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // Editable defaults to true when not given.
            Editable = values.GetBoolean("editable", true);
            AllowDelete = values.GetBoolean("allowDelete");
            // Missing times fall back to today at midnight; passing false keeps the opening times
            // from counting as a change.
            SetTimes(DateTime.Parse(values.GetString("start", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                     DateTime.Parse(values.GetString("end", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), false);
        }

        /// <summary>
        /// Rebuilds the items as one section holding one "start - end" item in the short time
        /// pattern. HasChanges is or-ed, so once set it stays set until OnCancel clears it.
        /// </summary>
        void SetTimes(DateTime start, DateTime end, bool changed)
        {
            Start = start;
            End = end;
            HasChanges |= changed;
            ShiftItems = new List<ShiftSection> { new ShiftSection { Title = Localiser.Get("edit_shift_section_shift"), Items = new List<ShiftItem> { new ShiftItem { Title = Localiser.Get("edit_shift_time"), Time = $"{start:t} - {end:t}" } } } };
            RaiseModelChanged();
        }

        /// <summary>
        /// Times go as round-trip strings, which ShiftTimeViewModel parses back with their Kind
        /// kept.
        /// </summary>
        public void EditTimes() => ShowViewModel<CalnoTec.Core.MGR.ViewModels.ShiftEdit.ShiftTimeViewModel>(new { start = Start.ToString("o"), end = End.ToString("o") });

        /// <summary>
        /// Times coming back from the time screen count as a change even when they equal the old
        /// ones.
        /// </summary>
        public void OnReturn(DateTime start, DateTime end) => SetTimes(start, end, true);

        public void OnSave() => Close(new Params<DateTime, DateTime>(Start, End));

        public void OnCancel()
        {
            // Cleared before Close, so CanClose reports true from here on.
            HasChanges = false;
            Close();
        }

        public bool CanClose() => !HasChanges;
    }
}

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>
    /// A weekly report of metrics in sections: the site's seven days up to today from its timecard summary,
    /// the overview first, then each employee scheduled or worked in them.
    /// </summary>
    public class BaseManagerWeeklyReportViewModel : WFMViewModelWithService
    {
        protected override string AnalyticsViewModelName => "MGR: Weekly Report";
        public List<MetricReportData> Data { get; protected set; } = new List<MetricReportData>();

        public BaseManagerWeeklyReportViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        protected override async Task LoadData()
        {
            // Both requests are awaited before either is checked, so the summary call is made even
            // when the team call failed.
            var team = await m_service.GetTeam();
            // Seven days: today and the six before it.
            var week = await m_service.GetTimecardSummary(DateTime.Today.AddDays(-6), DateTime.Today);
            if (!Check(team) || !Check(week))
                return;
            // Employees with no scheduled and no total hours are left out of the overview and get
            // no section; a null count is treated as none because comparing null with 0 is false.
            var active = week.Object.Where(s => s.ScheduledHours > 0 || s.TotalHours > 0).ToList();
            // Names show as "Last, First"; an ID missing from the team shows as the number itself.
            string Name(int id) => team.Object.Where(e => e.EmployeeID == id).Select(e => $"{e.LastName}, {e.FirstName}").FirstOrDefault() ?? id.ToString();
            // The overview sums all active employees and comes first, then one section per
            // employee in the summary's order.
            Data = new[] { Report(Localiser.Get("manager_weeklyreport_overview"), active, true) }.Concat(active.Select(s => Report(Name(s.EmployeeID), new[] { s }, false))).ToList();
            RaisePropertyChanged(() => Data);
        }

        MetricReportData Report(string title, IList<PELDAVIKEmployeeTimecardSummary> of, bool overview)
        {
            // Worked hours are net hours; missing values count as 0.
            double scheduled = of.Sum(s => s.ScheduledHours ?? 0), worked = of.Sum(s => s.NetHours ?? 0);
            // Values are rounded to two places through decimal, e.g. 37.456 becomes 37.46; the
            // currency symbol is the current culture's.
            MetricReportEntry Entry(string name, double value, ReportMetricFormat format = ReportMetricFormat.Number, bool summary = false) => new MetricReportEntry
            {
                Name = Localiser.Get(name), Value = Math.Round((decimal)value, 2), Format = format, IsSummary = summary, CurrencySymbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol
            };
            // Variance is worked minus scheduled and is the summary entry: 38.5 worked against 40
            // scheduled gives -1.5.
            return new MetricReportData
            {
                Title = title, IsOverview = overview, IsLoaded = true,
                Data = new List<MetricReportEntry>
                {
                    Entry("manager_metric_scheduled_hours", scheduled), Entry("manager_metric_worked_hours", worked), Entry("manager_metric_hours_variance", worked - scheduled, summary: true),
                    Entry("manager_metric_punch_exceptions", of.Sum(s => s.ExceptionCount ?? 0)), Entry("manager_metric_paid_amount", of.Sum(s => s.PaidAmount ?? 0), ReportMetricFormat.Currency)
                }
            };
        }
    }

    /// <summary>The site's weekly metric report, under the name its screen (ManagerJasperMetricReportView) is found by.</summary>
    public class ManagerJasperMetricReportViewModel : BaseManagerWeeklyReportViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Metric Report";

        public ManagerJasperMetricReportViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }
    }

    /// <summary>Groups of filter values chosen together; saving hands them back.</summary>
    public class PELDAVIKFilterGroupViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Filter Group";
        public List<string> Selected { get; } = new List<string>();

        public PELDAVIKFilterGroupViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        /// <summary>
        /// Selected is copied to an array, so later changes to the list do not reach the result.
        /// </summary>
        public void Save() => Close(new FilterSelection { Selected = Selected.ToArray() });
        public void Cancel() => Close();
    }

    /// <summary>A further job for an employee, from a start date and optionally to an end date.</summary>
    public class AddSecondaryJobViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Add Secondary Job";
        public bool IsNewJob { get; private set; } = true;
        public string Job { get; set; }
        public DateTime? StartDate { get; set; } = DateTime.Today;
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// A job and a start date are required; an end date may be absent or equal the start, but
        /// not fall before it.
        /// </summary>
        public bool CanSave => !string.IsNullOrEmpty(Job) && StartDate.HasValue && (!EndDate.HasValue || EndDate >= StartDate);

        public AddSecondaryJobViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public void Submit()
        {
            // CanSave is checked again here; the result carries the job and the end date, not the
            // start date.
            if (CanSave)
                Close(new Params<string, DateTime?>(Job, EndDate));
        }

        public bool CanClose() => true;
    }

    /// <summary>
    /// An employee's schedule ("employeeId") for the day of "date" (today when absent): the employee's shifts
    /// from the site's timecards of each day, a day without one as a day off. The week and month screens show
    /// the days of the week or month around the date.
    /// </summary>
    public class ManagerEmployeeScheduleDayViewModel : WFMViewModelWithService
    {
        protected override string AnalyticsViewModelName => "MGR: Employee Schedule";
        /// <summary>Filled in place: the day screen takes this list once and follows its changes.</summary>
        public System.Collections.ObjectModel.ObservableCollection<ScheduleEvent> Events { get; protected set; } = new System.Collections.ObjectModel.ObservableCollection<ScheduleEvent>();
        public List<BaseScheduleDay> Days { get; private set; } = new List<BaseScheduleDay>();
        protected int EmployeeId { get; private set; }
        protected DateTime Date { get; private set; }
        /// <summary>
        /// The day screen covers Date alone; the week and month screens override First and End to
        /// widen the range, which LoadData walks day by day.
        /// </summary>
        protected virtual DateTime First => Date;
        protected virtual DateTime End => First.AddDays(1);

        public ManagerEmployeeScheduleDayViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            EmployeeId = values.GetInt("employeeId");
            // Time of day is dropped, so a date string with a time still loads from midnight.
            Date = DateTime.Parse(values.GetString("date", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).Date;
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var jobs = await m_service.GetEmployeeJobs(EmployeeId);
            if (!Check(jobs))
                return;
            var days = new List<BaseScheduleDay>();
            // End is exclusive; each day costs one timecard request, made one after another.
            for (var day = First; day < End; day = day.AddDays(1))
            {
                var timecards = await m_service.GetSiteTimecards(day);
                // One failed day abandons the whole load, leaving Days and Events as they were.
                if (!Check(timecards))
                    return;
                // Only this employee's scheduled shifts count, ordered by scheduled start. The job
                // is the timecard's first job ID, 0 when it has none; its name is looked up in the
                // employee's jobs and is null when not found.
                var events = timecards.Object.Where(t => t.EmployeeID == EmployeeId && t.ScheduledShiftID.HasValue).OrderBy(t => t.ScheduledStart).Select(t => new ScheduleEvent
                {
                    EventType = ScheduleEventType.Shift, Start = t.ScheduledStart, End = t.ScheduledEnd, ShiftId = t.ScheduledShiftID.Value, PunchedShiftId = t.PunchedShiftID,
                    ShiftPaidHours = t.NetScheduledHours, ShiftTimeLabel = $"{t.ScheduledStart:t} - {t.ScheduledEnd:t}", ShiftJobID = t.JobIDs?.FirstOrDefault() ?? 0,
                    ShiftRole = jobs.Object.FirstOrDefault(j => j.ID == t.JobIDs?.FirstOrDefault())?.Name
                }).ToList();
                // A day with no shift gets a single all-day day-off event, so every day has at
                // least one event.
                if (events.Count == 0)
                    events.Add(new ScheduleEvent { EventType = ScheduleEventType.DayOff, IsAllDay = true });
                days.Add(new BaseScheduleDay { Date = day, Events = events.ToArray() });
            }
            Days = days;
            Events.Clear();
            // Events holds every day's events flattened in date order.
            foreach (var e in days.SelectMany(d => d.Events))
                Events.Add(e);
            RaisePropertyChanged(() => Days);
            RaisePropertyChanged(() => Events);
        }

        /// <summary>A day of the week or month opens that day's schedule.</summary>
        public void ShowDay(BaseScheduleDay day)
        {
            // A null day is ignored; the day screen opens for the same employee at that date.
            if (day != null)
                ShowViewModel<ManagerEmployeeScheduleDayViewModel>(new { employeeId = EmployeeId, date = day.Date.ToString("o") });
        }
    }

    public class ManagerEmployeeScheduleWeekViewModel : ManagerEmployeeScheduleDayViewModel
    {
        /// <summary>
        /// First is GetStartOfWeek of Date for the first weekday in module settings, resolved from
        /// the container on each read; End is seven days later, so LoadData makes seven requests.
        /// </summary>
        protected override DateTime First => Date.GetStartOfWeek(TinyIoC.TinyIoCContainer.Current.Resolve<CalnoTec.Core.Services.IModuleSettingsService>().FirstDayOfWeek.DayOfWeek);
        protected override DateTime End => First.AddDays(7);

        public ManagerEmployeeScheduleWeekViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        /// <summary>
        /// The month opens around Date itself, not the week's first day.
        /// </summary>
        public void ShowMonth() => ShowViewModel<ManagerEmployeeScheduleMonthViewModel>(new { employeeId = EmployeeId, date = Date.ToString("o") });
    }

    public class ManagerEmployeeScheduleMonthViewModel : ManagerEmployeeScheduleDayViewModel
    {
        /// <summary>
        /// From the first of Date's month to the first of the next, so a 30-day month makes 30
        /// timecard requests.
        /// </summary>
        protected override DateTime First => new DateTime(Date.Year, Date.Month, 1);
        protected override DateTime End => First.AddMonths(1);

        public ManagerEmployeeScheduleMonthViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }
    }

    /// <summary>
    /// An employee's schedule requirement (availability): the one "availabilityId" names, else the employee's
    /// ("employeeId") in force today, else the first; its cycle of weeks, from a start to an optional end date.
    /// A week opens its detail.
    /// </summary>
    public class ManagerEmployeeScheduleRequirementsDetailsViewModel : WFMViewModelWithService
    {
        private int m_employeeId, m_availabilityId;
        protected override string AnalyticsViewModelName => "MGR: Schedule Requirement";
        public PELDAVIKEmployeeScheduleRequirementDetails Requirement { get; private set; }
        public List<EmployeeScheduleRequirementCycleWeek> Weeks { get; private set; } = new List<EmployeeScheduleRequirementCycleWeek>();
        public bool HasNoEndDate { get; set; }
        public bool EndDateIsDisabled => HasNoEndDate;
        public bool HasChanges { get; set; }

        public ManagerEmployeeScheduleRequirementsDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            m_availabilityId = values.GetInt("availabilityId");
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var id = m_availabilityId;
            // An availabilityId of 0 means none was named, so the employee's list is fetched to
            // pick one.
            if (id == 0)
            {
                var all = await m_service.GetEmployeeAvailability(m_employeeId);
                if (!Check(all))
                    return;
                // Prefers the requirement whose range holds today, with no end date counting as
                // open; otherwise it takes the first in the list. With an empty list nothing loads
                // and Requirement stays null.
                var current = all.Object.FirstOrDefault(a => a.StartDate <= DateTime.Today && (a.EndDate == null || a.EndDate >= DateTime.Today)) ?? all.Object.FirstOrDefault();
                if (current == null)
                    return;
                id = current.ID;
            }
            var detail = await m_service.GetEmployeeAvailabilityDetail(id);
            if (!Check(detail))
                return;
            Requirement = detail.Object;
            HasNoEndDate = Requirement.EndDate == null;
            // Weeks are numbered from 1, e.g. 3 weeks give 1, 2 and 3; 0 weeks give none.
            Weeks = Enumerable.Range(1, Requirement.NumberOfWeeks).Select(w => new EmployeeScheduleRequirementCycleWeek { WeekNumber = w }).ToList();
            RaiseModelChanged();
        }

        public void ShowWeek(EmployeeScheduleRequirementCycleWeek week)
        {
            // Needs a loaded requirement; its own ID is passed, so the chosen requirement opens
            // even when none was named.
            if (Requirement != null && week != null)
                ShowViewModel<ManagerEmployeeScheduleRequirementWeekDetailViewModel>(new { availabilityId = Requirement.ID, week = week.WeekNumber });
        }

        public bool CanClose() => !HasChanges;
    }

    /// <summary>
    /// One week ("week") of a schedule requirement ("availabilityId"), by kind: fixed shifts, preferred and general
    /// availability; a section a day, its times as entries, an all-day flag, or an empty entry when there are none.
    /// </summary>
    public class ManagerEmployeeScheduleRequirementWeekDetailViewModel : WFMViewModelWithService
    {
        public enum ScheduleRequirementWeekType { Fixed, Preferred, General }

        private int m_availabilityId, m_week;
        private PELDAVIKEmployeeScheduleRequirementDetails m_requirement;
        protected override string AnalyticsViewModelName => "MGR: Schedule Requirement Week";
        public ScheduleRequirementWeekType[] Tabs => new[] { ScheduleRequirementWeekType.Fixed, ScheduleRequirementWeekType.Preferred, ScheduleRequirementWeekType.General };
        /// <summary>
        /// Starts on Fixed, the enum's first value, until a tab is chosen.
        /// </summary>
        public ScheduleRequirementWeekType SelectedTab { get; private set; }
        public List<ScheduleRequirementAvailabilitySection> Sections { get; private set; } = new List<ScheduleRequirementAvailabilitySection>();
        public bool HasChanges { get; set; }

        public ManagerEmployeeScheduleRequirementWeekDetailViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_availabilityId = values.GetInt("availabilityId");
            // Week defaults to 1 when not given.
            m_week = values.GetInt("week", 1);
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var detail = await m_service.GetEmployeeAvailabilityDetail(m_availabilityId);
            if (!Check(detail))
                return;
            m_requirement = detail.Object;
            BuildSections();
        }

        public void OnTabSelected(ScheduleRequirementWeekType tab)
        {
            SelectedTab = tab;
            RaisePropertyChanged(() => SelectedTab);
            // Rebuilds from the requirement already loaded, with no new request; before loading it
            // does nothing.
            BuildSections();
        }

        void BuildSections()
        {
            if (m_requirement == null)
                return;
            // Fixed shifts are flattened: each job segment of a day in this week becomes a cycle
            // day with that day's weekday and the segment's times. The other tabs take the
            // preferred or general list filtered to this week. A null list gives no times.
            var times = SelectedTab == ScheduleRequirementWeekType.Fixed
                ? (m_requirement.FixedShiftList ?? new PELDAVIKEmployeeScheduleFixedShiftCycleDay[0]).Where(d => d.WeekNumber == m_week).SelectMany(d => (d.JobSegments ?? new List<PELDAVIKEmployeeScheduleFixedShiftEntry>()).Select(j => new PELDAVIKEmployeeScheduleRequirementCycleDay { DayOfWeek = d.DayOfWeek, StartTime = j.StartTime, EndTime = j.EndTime }))
                : ((SelectedTab == ScheduleRequirementWeekType.Preferred ? m_requirement.PreferredAvailList : m_requirement.GeneralAvailList) ?? new PELDAVIKEmployeeScheduleRequirementCycleDay[0]).Where(d => d.WeekNumber == m_week);
            // Days start at the configured first weekday: with Monday (1), the range 1 to 7 modulo
            // 7 gives 1 to 6 and then 0, Monday to Sunday.
            var first = (int)TinyIoC.TinyIoCContainer.Current.Resolve<CalnoTec.Core.Services.IModuleSettingsService>().FirstDayOfWeek.DayOfWeek;
            Sections = Enumerable.Range(first, 7).Select(day => day % 7).Select(day =>
            {
                var mine = times.Where(t => t.DayOfWeek == day).ToList();
                // A span of a day or more marks the day all-day and is not listed; shorter spans
                // become entries, with job selection only on the Fixed tab.
                var allDay = mine.Any(t => t.EndTime - t.StartTime >= TimeSpan.FromDays(1));
                var entries = mine.Where(t => t.EndTime - t.StartTime < TimeSpan.FromDays(1)).Select(t => new ScheduleRequirementAvailabilityEntry { Start = t.StartTime, End = t.EndTime, HasJobSelection = SelectedTab == ScheduleRequirementWeekType.Fixed }).ToList();
                // A day with neither gets one entry holding only the localised empty text.
                if (entries.Count == 0 && !allDay)
                    entries.Add(new ScheduleRequirementAvailabilityEntry { EmptyString = Localiser.Get("manager_schedulerequirements_weekdata_empty") });
                return new ScheduleRequirementAvailabilitySection { Day = (DayOfWeek)day, IsAllDay = allDay, Items = entries };
            }).ToList();
            RaisePropertyChanged(() => Sections);
        }

        public bool CanClose() => !HasChanges;
    }
}

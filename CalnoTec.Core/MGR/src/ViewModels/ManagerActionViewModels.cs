/*
 * Manager screens that act on single records: time off decisions, a shift's punches, filling
 * unfilled shifts, and an employee's details with the lists it opens. Each screen reads its keys
 * from the navigation values in OnViewInit before calling the base, then loads through the site
 * manager service. Every result goes through Check, and the screen does nothing further when that
 * fails. Screens that change server data close with true, or set true as their return, and the
 * opener's OnReturn reloads on it. The unfilled shift chain runs from the list to the available
 * employees to the fill confirmation, and a fill closes back up the chain.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Core;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Common;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.Models.EditPunches;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>
    /// One time off request: a pending one can be approved or denied with the manager's comment, an approved one
    /// cancelled; a decision sends the change to the server and closes telling the list to reload.
    /// </summary>
    public class ManagerTimeOffDetailsViewModel : WFMViewModelWithService
    {
        /// <summary>
        /// Keys of the request, read in OnViewInit; the request id is sent with each decision.
        /// </summary>
        private int m_employeeId;
        private long m_requestId;

        protected override string AnalyticsViewModelName => "MGR: Time Off Details";
        public HolidayRequest Request { get; private set; }
        public string Comment { get; set; }
        /// <summary>
        /// False until a request has loaded and for any request that isn't pending, so a decision
        /// can be offered only on a pending request.
        /// </summary>
        public bool AllowApproval => Request != null && Undecided(Request);

        /// <summary>Waiting for the manager.</summary>
        public static bool Undecided(HolidayRequest request) => request.RequestStatus == RequestStatus.Pending;

        public ManagerTimeOffDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            // The request id arrives as a string and is parsed as a long with the invariant
            // culture; a missing value gives 0.
            m_requestId = long.Parse(values.GetString("requestId", "0"), CultureInfo.InvariantCulture);
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var request = await m_service.GetTimeOffRequest(m_employeeId, m_requestId);
            // A failed check or an empty result keeps the previous Request, so on a first load
            // AllowApproval stays false.
            if (Check(request) && request.Object != null)
            {
                Request = new HolidayRequest(request.Object);
                RaisePropertyChanged(() => Request);
                RaisePropertyChanged(() => AllowApproval);
            }
        }

        /// <summary>
        /// Opens the comment screen with the current comment; its Submit hands the text back to
        /// OnReturn.
        /// </summary>
        public void AddComment() => ShowViewModel<ManagerTimeOffAddCommentViewModel>(new { comment = Comment });

        public void OnReturn(string comment)
        {
            // Set from the comment screen, which turns a null comment into an empty string.
            Comment = comment;
            RaisePropertyChanged(() => Comment);
        }

        /// <summary>
        /// Each decision sends the current Comment, which is still null if no comment was ever
        /// added.
        /// </summary>
        public Task Approve() => Decide(m_service.ApproveTimeOff(m_requestId, Comment));
        public Task Deny() => Decide(m_service.DenyTimeOff(m_requestId, Comment));
        public Task CancelRequest() => Decide(m_service.CancelTimeOff(m_requestId, Comment));

        /// <summary>
        /// Loading is on for the whole call and is reset in finally even if the awaited change
        /// throws. Only a passed Check closes with true, which the list reads as a cue to reload; a
        /// failed one leaves the screen open.
        /// </summary>
        private async Task Decide(Task<PELDAVIK.WFM.API.Common.Result<bool>> change)
        {
            Loading = true;
            try
            {
                if (Check(await change))
                    Close(new Params<bool>(true));
            }
            finally { Loading = false; }
        }
    }

    /// <summary>The manager's comment on a time off decision, handed back on submit.</summary>
    public class ManagerTimeOffAddCommentViewModel : CalnoTec.Core.ViewModels.WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Time Off Comment";
        public string Comment { get; set; }

        public ManagerTimeOffAddCommentViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Comment = values.GetString("comment");
        }

        /// <summary>
        /// Null becomes empty, so the caller always receives a string.
        /// </summary>
        public void Submit() => Close(new Params<string>(Comment ?? string.Empty));
    }

    /// <summary>
    /// The punches of one worked shift; in edit mode the start and end punch take new times, and saving sends them
    /// as punched-shift changes and reloads. A scheduled shift without punches is added from picked times. The shift's
    /// exceptions are its timecard's, the minor ones (in late, out early: the schedule's punch times don't mark them)
    /// apart. Leaving with unsaved edits asks first; after a save the screen below reloads.
    /// </summary>
    public class ManagerEditPunchesViewModel : WFMViewModelWithService
    {
        private readonly IAlertBox m_alert;
        /// <summary>
        /// m_punchedShiftId is 0 while the shift has no punched shift (IsNewShift); LoadData
        /// replaces it with the loaded shift's id when there is one.
        /// </summary>
        private int m_employeeId, m_shiftId, m_punchedShiftId;
        /// <summary>
        /// Punch times can change only while this is true; OnEditShift turns it on and off.
        /// </summary>
        private bool m_editing;

        protected override string AnalyticsViewModelName => "MGR: Edit Punches";
        public List<EditShiftPunchData> Punches { get; private set; } = new List<EditShiftPunchData>();
        public List<EditPunchesExceptionItem> MajorExceptions { get; private set; } = new List<EditPunchesExceptionItem>();
        public List<EditPunchesExceptionItem> MinorExceptions { get; private set; } = new List<EditPunchesExceptionItem>();
        /// <summary>
        /// True for an empty list, since TrueForAll holds for no items.
        /// </summary>
        public bool HasAcknowledgedAllMinorExceptions => MinorExceptions.TrueForAll(x => x.IsAcknowledged);
        public bool IsNewShift => m_punchedShiftId == 0;
        public bool CanEditShift => !Loading;
        public bool HasChanges => Punches.Any(p => p.ActualEdited);
        public string EditButtonText => Localiser.Get(m_editing ? "edit_shift_save_text" : "manager_edit_punches_edit_shift_text");
        /// <summary>
        /// Hours from the start's actual time to the end's, only when both punches have one. For
        /// example, 09:00 to 17:30 gives 8.5; otherwise the result is 0.
        /// </summary>
        public double ShiftDuration => Punches.Count(p => p.Actual.HasValue) == 2 ? (Punches.Last().Actual.Value - Punches.First().Actual.Value).TotalHours : 0;

        /// <summary>
        /// Overridden so that bindings on CanEditShift refresh whenever loading starts or stops.
        /// </summary>
        public override bool Loading
        {
            get => base.Loading;
            protected set
            {
                base.Loading = value;
                RaisePropertyChanged(() => CanEditShift);
            }
        }

        public ManagerEditPunchesViewModel(ISiteMgrService service, ResultHandler resultHandler, IAlertBox alert, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService)
        {
            m_alert = alert;
        }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            m_shiftId = values.GetInt("shiftId");
            m_punchedShiftId = values.GetInt("punchedShiftId");
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            // A shift with punches is looked up by its punched id, and a new one by the scheduled
            // shift id.
            var punches = await m_service.GetPunchesForShift(m_punchedShiftId != 0 ? m_punchedShiftId : m_shiftId);
            if (!Check(punches))
                return;
            // Takes the first entry with no punch code or with the punched shift's id. When there
            // is none, an empty punch yields a shift with no times, so both punches show blank.
            var shift = punches.Object?.ShiftPunches?.FirstOrDefault(p => p.PunchCode == null || p.ShiftID == m_punchedShiftId) ?? new PELDAVIKSchedulePunch();
            // Takes up the punched id found for a scheduled shift, so IsNewShift becomes false
            // once punches exist.
            if (shift.ShiftID.HasValue)
                m_punchedShiftId = shift.ShiftID.Value;
            // Always exactly two entries with the start first, which Time, ShiftDuration and Save
            // rely on.
            Punches = new List<EditShiftPunchData>
            {
                new EditShiftPunchData { IsStart = true, PunchCode = PELDAVIK.WFM.API.TnA.PunchCodes.ShiftStart, Scheduled = shift.ScheduledStartTime, Actual = shift.Start },
                new EditShiftPunchData { IsStart = false, PunchCode = PELDAVIK.WFM.API.TnA.PunchCodes.ShiftStart, Scheduled = shift.ScheduledEndTime, Actual = shift.End },
            };
            // Timecards are fetched for the scheduled day, or for the actual start when there is
            // no schedule; with neither, the shift has no exceptions.
            var day = shift.ScheduledStartTime ?? shift.Start;
            var timecards = day.HasValue ? await m_service.GetSiteTimecards(day.Value) : null;
            // The matching timecard has the same punched shift id, or, for a new shift, the same
            // scheduled shift id. Any missing step yields an empty list.
            var exceptions = (timecards != null && Check(timecards) ? timecards.Object.FirstOrDefault(t => m_punchedShiftId != 0 ? t.PunchedShiftID == m_punchedShiftId : t.ScheduledShiftID == m_shiftId)?.PunchExceptions : null) ?? new string[0];
            bool Minor(string name) => name == CalnoTec.Core.Models.Schedule.ShiftSummary.IN_LATE || name == CalnoTec.Core.Models.Schedule.ShiftSummary.OUT_EARLY;
            MajorExceptions = exceptions.Where(x => !Minor(x)).Select(x => new EditPunchesExceptionItem { ExceptionName = x }).ToList();
            // Minor exceptions start unacknowledged and are acknowledged together by
            // OnShiftExceptionsClicked.
            MinorExceptions = exceptions.Where(Minor).Select(x => new EditPunchesExceptionItem { ExceptionName = x }).ToList();
            // Applies the current edit mode to the newly built punches and refreshes the bindings.
            Changed();
        }

        private void Changed()
        {
            // Each punch's CanEdit follows the edit mode, and then every bound property is raised
            // again.
            Punches.ForEach(p => p.CanEdit = m_editing);
            RaiseModelChanged();
        }

        /// <summary>The new time of a punch (start or end) while editing.</summary>
        public void SetPunchTime(EditShiftPunchData punch, DateTime time)
        {
            // Ignored outside edit mode, so MatchPunch and OnReturn change nothing then.
            if (!m_editing || punch == null)
                return;
            // ActualEdited marks the punch for Save and makes HasChanges true.
            punch.Actual = time;
            punch.ActualEdited = true;
            Changed();
        }

        /// <summary>A tapped punch's time, while editing: the shift's times open to be picked (see <see cref="OnReturn"/>).</summary>
        public void EditPunchTime(EditShiftPunchData punch)
        {
            if (m_editing && punch != null)
                ShowViewModel<ShiftEdit.ShiftTimeViewModel>(new { start = Time(true).ToString("o"), end = Time(false).ToString("o") });
        }

        /// <summary>
        /// A punch's actual time, else its scheduled time, else now. For example, a start punched
        /// at 09:05 and scheduled for 09:00 gives 09:05.
        /// </summary>
        DateTime Time(bool start) => Punches.Where(p => p.IsStart == start).Select(p => p.Actual ?? p.Scheduled).FirstOrDefault() ?? DateTime.Now;

        /// <summary>The picked shift times: a new shift is stored with them, else the start and end punches that changed take them.</summary>
        public async void OnReturn(DateTime start, DateTime end)
        {
            // A shift with no punches is created straight from the picked times and then reloaded,
            // outside edit mode. Saved also flags the screen below to reload.
            if (IsNewShift)
            {
                if (Saved(await m_service.AddPunchedShift(m_employeeId, m_shiftId, start, end)))
                    await LoadData();
                return;
            }
            // Only punches whose actual time differs from the picked one are set and marked
            // edited, so an unchanged side stays out of Save.
            foreach (var punch in Punches.Where(p => p.Actual != (p.IsStart ? start : end)).ToList())
                SetPunchTime(punch, punch.IsStart ? start : end);
        }

        /// <summary>A punch takes its scheduled time, while editing.</summary>
        public void MatchPunch(EditShiftPunchData punch)
        {
            // A punch with no scheduled time is skipped; SetPunchTime then checks the edit mode.
            if (punch?.Scheduled != null)
                SetPunchTime(punch, punch.Scheduled.Value);
        }

        public async void OnEditShift()
        {
            // The first press enters edit mode; the next saves any changes and leaves it.
            if (!m_editing)
            {
                m_editing = true;
                Changed();
                return;
            }
            // A refused save keeps edit mode and the edits. With no changes, it just leaves edit
            // mode and reloads.
            if (HasChanges && !await Save())
                return;
            m_editing = false;
            await LoadData();
        }

        /// <summary>Sends the edited start and end; false (after showing why) when the server refuses.</summary>
        public async Task<bool> Save()
        {
            // Only edited punches are sent; an unedited side goes as null.
            var start = Punches.FirstOrDefault(p => p.IsStart && p.ActualEdited)?.Actual;
            var end = Punches.FirstOrDefault(p => !p.IsStart && p.ActualEdited)?.Actual;
            // Checked only when both sides were edited. For example, a start of 10:00 with an end
            // of 09:30 is refused before any request is made.
            if (start.HasValue && end.HasValue && end <= start)
            {
                m_alert.ShowOK(Localiser.Get("manager_edit_punches"), Localiser.Get("manager_editpunches_end_before_start"));
                return false;
            }
            return Saved(await m_service.EditPunchedShift(m_punchedShiftId, start, end));
        }

        /// <summary>A stored change also tells the screen below, when this one closes, to read its data again.</summary>
        bool Saved(PELDAVIK.WFM.API.Common.Result<bool> result)
        {
            // Check handles a failure, and only a success sets the return.
            if (!Check(result))
                return false;
            // Set without closing, so the screen below reloads only once this one closes.
            SetReturnParameters(new Params<bool>(true));
            return true;
        }

        /// <summary>
        /// Opens the time picker for a shift with no punches; the picked times reach OnReturn,
        /// which adds the shift while IsNewShift holds.
        /// </summary>
        public void OnAddShift() => ShowViewModel<ShiftEdit.ShiftTimeViewModel>(new { start = Time(true).ToString("o"), end = Time(false).ToString("o") });

        public void OnShiftExceptionsClicked()
        {
            // Acknowledges every minor exception at once; major ones carry no acknowledgement.
            MinorExceptions.ForEach(x => x.IsAcknowledged = true);
            RaisePropertyChanged(() => HasAcknowledgedAllMinorExceptions);
        }

        /// <summary>Unsaved edits keep the screen open and ask the manager to save or discard them first.</summary>
        public bool CanClose()
        {
            // Edits stay counted until LoadData replaces the punches after a save.
            if (!HasChanges)
                return true;
            m_alert.ShowOK(Localiser.Get("manager_edit_punches"), Localiser.Get("manager_editpunches_unsaved_changes"));
            return false;
        }
    }

    /// <summary>The site's shifts nobody works this week, split into those still open and those already past.</summary>
    public class ManagerUnfilledShiftsViewModel : ManagerListViewModel<ManagerDataRow>
    {
        public enum UnfilledShiftType { available, expired }

        protected override string AnalyticsViewModelName => "MGR: Unfilled Shifts";
        protected override string[] Headers => new[] { "manager_column_date", "manager_column_time", "manager_column_job" };
        public UnfilledShiftType[] Tabs => new[] { UnfilledShiftType.available, UnfilledShiftType.expired };
        public UnfilledShiftType SelectedTab { get; private set; }
        /// <summary>
        /// Both counts cover every loaded item, whichever tab is selected.
        /// </summary>
        public int NumberOfAvailableShifts => Items.Count(x => !Expired(x));
        public int NumberOfExpiredShifts => Items.Count(Expired);
        /// <summary>
        /// When null, every loaded shift can show; when set, only shifts starting on that day pass
        /// Shows. The filtered subclass sets it.
        /// </summary>
        protected DateTime? Day { get; set; }

        public ManagerUnfilledShiftsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        /// <summary>
        /// A shift counts as expired once its start is before now, even if it hasn't ended.
        /// </summary>
        static bool Expired(ManagerDataRow row) => ((PELDAVIKAvailableUnfilledShift)row.Item).Start < DateTime.Now;

        /// <summary>
        /// A row shows on the expired tab only when expired and on the available tab only when not,
        /// and it must also pass the base filter and the day.
        /// </summary>
        protected override bool Shows(ManagerDataRow item) => base.Shows(item) && Expired(item) == (SelectedTab == UnfilledShiftType.expired)
            && (!Day.HasValue || ((PELDAVIKAvailableUnfilledShift)item.Item).Start.Date == Day.Value.Date);

        protected override async Task LoadItems()
        {
            // The service is asked with the chosen day, or with today when none is set.
            var shifts = await m_service.GetUnfilledShifts(Day ?? DateTime.Today);
            if (!Check(shifts))
                return;
            // Sorted by start. The columns are the short date, the start to end time span and the
            // job names, in the order of Headers.
            SetItems(shifts.Object.OrderBy(s => s.Start).Select(s => new ManagerDataRow { Item = s, Columns = new[] { s.Start.ToString("d", CultureInfo.CurrentCulture), $"{s.Start:t} - {s.End:t}", s.JobNames } }));
            RaisePropertyChanged(() => NumberOfAvailableShifts);
            RaisePropertyChanged(() => NumberOfExpiredShifts);
        }

        public void OnTabSelected(UnfilledShiftType tab)
        {
            SelectedTab = tab;
            RaisePropertyChanged(() => SelectedTab);
            // Rebuild runs Shows over the loaded items again, without a new request.
            Rebuild();
        }

        public void RowSelected(ManagerDataRow row)
        {
            // Only shifts that haven't started open the available employees. The times go as
            // round-trip strings, which ShiftParameters parses back.
            if (row?.Item is PELDAVIKAvailableUnfilledShift s && s.Start >= DateTime.Now)
                ShowViewModel<ManagerAvailableEmployeesViewModel>(new { shiftId = s.ShiftID, start = s.Start.ToString("o"), end = s.End.ToString("o"), jobNames = s.JobNames });
        }

        public void OnReturn(bool filled)
        {
            // Reloads only when the chain below reports a fill.
            if (filled)
                Load();
        }
    }

    /// <summary>The unfilled shifts of one day.</summary>
    public class ManagerUnfilledShiftsFilteredViewModel : ManagerUnfilledShiftsViewModel
    {
        public ManagerUnfilledShiftsFilteredViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            // A missing day defaults to today; RoundtripKind keeps the DateTimeKind that the "o"
            // string carries.
            Day = DateTime.Parse(values.GetString("day", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            base.OnViewInit(values);
        }
    }

    /// <summary>Shift parameters passed between the unfilled shift screens.</summary>
    internal static class ShiftParameters
    {
        /// <summary>
        /// Builds the same three columns as an unfilled shift row (date, time span, job names) from
        /// the navigation values.
        /// </summary>
        public static SortableData Summary(IConfiguration values) => new SortableData
        {
            Columns = new[] { Time(values, "start").ToString("d", CultureInfo.CurrentCulture), $"{Time(values, "start"):t} - {Time(values, "end"):t}", values.GetString("jobNames") }
        };

        /// <summary>
        /// A missing key falls back to today at midnight, formatted with "o" and parsed back.
        /// </summary>
        public static DateTime Time(IConfiguration values, string key) => DateTime.Parse(values.GetString(key, DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }

    /// <summary>The team members who hold one of the unfilled shift's jobs (their jobs as the employee's jobs read them); one opens the fill confirmation.</summary>
    public class ManagerAvailableEmployeesViewModel : ManagerListViewModel<ManagerDataRow>
    {
        /// <summary>
        /// The shift's navigation values, kept so the shift id, times and jobs can be passed on to
        /// the fill screen.
        /// </summary>
        private IConfiguration m_shift;
        protected override string AnalyticsViewModelName => "MGR: Available Employees";
        protected override string[] Headers => new[] { "manager_column_employee", "manager_column_job" };
        public SortableData ShiftSummary { get; private set; }

        public ManagerAvailableEmployeesViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_shift = values;
            ShiftSummary = ShiftParameters.Summary(values);
            base.OnViewInit(values);
        }

        protected override async Task LoadItems()
        {
            var team = await m_service.GetTeam();
            // The shift's job names, split on commas and trimmed; for example, "Cashier, Stock"
            // gives Cashier and Stock, which are matched by exact name.
            var jobs = (m_shift.GetString("jobNames") ?? string.Empty).Split(',').Select(j => j.Trim()).ToList();
            if (!Check(team))
                return;
            var rows = new List<ManagerDataRow>();
            // Only active members are checked, with one jobs request each, made one after another.
            foreach (var e in team.Object.Where(e => e.IsActive))
            {
                var held = await m_service.GetEmployeeJobs(e.EmployeeID.GetValueOrDefault());
                // A failed jobs request ends the load without setting any rows.
                if (!Check(held))
                    return;
                // The first held job that the shift also lists is the one shown; members who hold
                // none are left out.
                var job = held.Object.Select(j => j.Name).FirstOrDefault(jobs.Contains);
                if (job != null)
                    rows.Add(new ManagerDataRow { Item = e, Columns = new[] { $"{e.LastName}, {e.FirstName}", job } });
            }
            SetItems(rows);
        }

        public void RowSelected(ManagerDataRow row)
        {
            if (row?.Item is PELDAVIKEmployeeContactInformation e)
                ShowViewModel<ManagerFillShiftViewModel>(new { shiftId = m_shift.GetString("shiftId"), start = m_shift.GetString("start"), end = m_shift.GetString("end"), jobNames = m_shift.GetString("jobNames"), employeeId = e.EmployeeID.GetValueOrDefault(), employeeName = row.Columns[0], employeeJob = row.Columns[1] });
        }

        public void OnReturn(bool filled)
        {
            // A fill closes this screen too, passing true on to the unfilled list.
            if (filled)
                Close(new Params<bool>(true));
        }
    }

    /// <summary>Confirms giving an unfilled shift to an employee; filling sends the assignment and closes.</summary>
    public class ManagerFillShiftViewModel : WFMViewModelWithService
    {
        private int m_shiftId, m_employeeId;
        protected override string AnalyticsViewModelName => "MGR: Fill Shift";
        public SortableData ShiftSummary { get; private set; }
        public SortableData EmployeeSummary { get; private set; }
        public List<KeyValueSection> EmployeeDetails { get; private set; }

        public ManagerFillShiftViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_shiftId = values.GetInt("shiftId");
            m_employeeId = values.GetInt("employeeId");
            ShiftSummary = ShiftParameters.Summary(values);
            EmployeeSummary = new SortableData { Columns = new[] { values.GetString("employeeName"), values.GetString("employeeJob") } };
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var jobs = await m_service.GetEmployeeJobs(m_employeeId);
            if (Check(jobs))
            {
                // One section listing the employee's job names, each with an empty value.
                EmployeeDetails = new List<KeyValueSection> { new KeyValueSection { Title = Localiser.Get("manager_fillshift_jobs"), Items = jobs.Object.Select(j => new KeyValuePair<string, string>(j.Name, string.Empty)).ToList() } };
                RaisePropertyChanged(() => EmployeeDetails);
            }
        }

        public async Task FillShift()
        {
            // Loading stays on until the request ends, even if it throws; only a passed check
            // closes with true.
            Loading = true;
            try
            {
                if (Check(await m_service.FillShift(m_shiftId, m_employeeId)))
                    Close(new Params<bool>(true));
            }
            finally { Loading = false; }
        }
    }

    /// <summary>
    /// An employee's personal and contact details (the profile data), the employment details as Data, and the jobs
    /// they can work; it opens their jobs, schedule, time off and schedule requirements.
    /// </summary>
    public class ManagerEmployeeDetailsViewModel : WFMViewModelWithService
    {
        private readonly IESSConfigurationService m_essConfig;
        private int m_employeeId;
        protected override string AnalyticsViewModelName => "MGR: Employee Details";
        public ManagerEmployeeDetails Details { get; private set; } = new ManagerEmployeeDetails();
        public PELDAVIKEmployeeProfileData Profile { get; private set; }
        public List<Sortable.SortableSection<EmployeeAttributeDetail>> Data { get; private set; }
        /// <summary>
        /// Both are fixed at true, so the time off and schedule requirements entries are always
        /// offered.
        /// </summary>
        public bool HolidayEnabled => true;
        public bool ScheduleRequirementsEnabled => true;
        /// <summary>
        /// Also requires the profile to have loaded.
        /// </summary>
        public bool ShowEmployeePersonalDetails => m_essConfig.ShowEmployeePersonalDetails && Profile != null;
        public bool ShowEmployeeContactInformation => Details.Contact != null && Profile != null;
        public string FullName => Profile == null ? null : $"{Profile.FirstName} {Profile.LastName}";
        /// <summary>
        /// Joins the non-empty parts with commas. State and zip share one part, trimmed so that
        /// either one alone has no stray space.
        /// </summary>
        public string Address => Profile == null ? null : string.Join(", ", new[] { Profile.AddressLine1, Profile.City, $"{Profile.StateCode} {Profile.Zip}".Trim(), Profile.CountryName }.Where(p => !string.IsNullOrEmpty(p)));

        public ManagerEmployeeDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IESSConfigurationService essConfig, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService)
        {
            m_essConfig = essConfig;
        }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            base.OnViewInit(values);
        }

        protected override async Task LoadData()
        {
            var team = await m_service.GetTeam();
            var jobs = await m_service.GetEmployeeJobs(m_employeeId);
            // Both team and jobs must pass; otherwise nothing changes, not even the title.
            if (!Check(team) || !Check(jobs))
                return;
            // The contact comes from the team list; an employee who isn't in it gets a null
            // Contact and a null Title.
            var contact = team.Object.FirstOrDefault(e => e.EmployeeID == m_employeeId);
            Details = new ManagerEmployeeDetails { Contact = contact, Jobs = jobs.Object.Select(j => j.Name).ToList() };
            Title = contact == null ? null : $"{contact.FirstName} {contact.LastName}";
            var profile = await m_service.GetEmployeeProfile(m_employeeId);
            // A failed profile leaves Profile and Data as they were, and the screen still
            // refreshes with the team details.
            if (Check(profile) && profile.Object != null)
            {
                Profile = profile.Object;
                // One section headed by the employment details label, holding the badge, the hire
                // date as a short date and the primary job pay rate as currency in the current
                // culture.
                Data = new List<Sortable.SortableSection<EmployeeAttributeDetail>> { new Sortable.SortableDataHandler<EmployeeAttributeDetail>().BuildSection(null,
                    new[] { Localiser.Get("my_profile_employment_details"), string.Empty }, new[] { 1, 1 }, null, new[]
                    {
                        Attribute("my_profile_badge", Profile.BadgeNumber), Attribute("my_profile_hired", Profile.HireDate?.ToString("d", CultureInfo.CurrentCulture)),
                        Attribute("my_profile_pay_rate", Profile.PrimaryJobPayRate.ToString("C", CultureInfo.CurrentCulture))
                    }) };
            }
            RaiseModelChanged();
        }

        /// <summary>
        /// A missing value shows as empty text beside its localised label.
        /// </summary>
        private EmployeeAttributeDetail Attribute(string label, string value) => new EmployeeAttributeDetail { Columns = new[] { Localiser.Get(label), value ?? string.Empty } };

        public void ShowJobs() => ShowViewModel<ManagerEmployeeDetailsJobListViewModel>(new { employeeId = m_employeeId });
        public void ShowSchedule() => ShowViewModel<ManagerEmployeeScheduleWeekViewModel>(new { employeeId = m_employeeId });
        public void ShowTimeOff() => ShowViewModel<ManagerEmployeeHolidayDetailsViewModel>(new { employeeId = m_employeeId });
        public void ShowScheduleRequirements() => ShowViewModel<ManagerEmployeeScheduleRequirementsViewModel>(new { employeeId = m_employeeId });
    }

    /// <summary>The time off requests of one employee ("employeeId"), as the site's time off list shows them.</summary>
    public class ManagerEmployeeHolidayDetailsViewModel : ManagerTimeOffViewModel
    {
        private int m_employeeId;
        protected override string AnalyticsViewModelName => "MGR: Employee Time Off";

        public ManagerEmployeeHolidayDetailsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            base.OnViewInit(values);
        }

        /// <summary>
        /// Narrows the base list to requests whose employee id matches, after the base's own
        /// filters.
        /// </summary>
        protected override bool Shows(HolidayData item) => base.Shows(item) && item.Request.EmployeeID == m_employeeId;
    }

    /// <summary>An employee's ("employeeId") schedule requirements, a row each from its start to its end; a row opens its details.</summary>
    public class ManagerEmployeeScheduleRequirementsViewModel : ManagerListViewModel<ManagerDataRow>
    {
        private int m_employeeId;
        protected override string AnalyticsViewModelName => "MGR: Schedule Requirements";
        protected override string[] Headers => new[] { "manager_column_start", "manager_column_end" };

        public ManagerEmployeeScheduleRequirementsViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            base.OnViewInit(values);
        }

        protected override async Task LoadItems()
        {
            var requirements = await m_service.GetEmployeeAvailability(m_employeeId);
            // Each requirement shows its start and end dates in short date format.
            if (Check(requirements))
                SetItems(requirements.Object.Select(r => new ManagerDataRow { Item = r, Columns = new[] { $"{r.StartDate:d}", $"{r.EndDate:d}" } }));
        }

        public void RowSelected(ManagerDataRow row)
        {
            // The requirement's ID is passed as availabilityId, together with the employee id.
            if (row?.Item is PELDAVIKEmployeeScheduleRequirementSummary r)
                ShowViewModel<ManagerEmployeeScheduleRequirementsDetailsViewModel>(new { employeeId = m_employeeId, availabilityId = r.ID });
        }
    }

    /// <summary>The jobs an employee can work, one row each.</summary>
    public class ManagerEmployeeDetailsJobListViewModel : ManagerListViewModel<EmployeeJobRole>
    {
        /// <summary>
        /// Index of the rank column within each row's Columns.
        /// </summary>
        public const int RANK_COLUMN = 1;
        private int m_employeeId;
        protected override string AnalyticsViewModelName => "MGR: Employee Jobs";
        protected override string[] Headers => new[] { "manager_column_job", "manager_column_rank" };

        public ManagerEmployeeDetailsJobListViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(service, resultHandler, configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            m_employeeId = values.GetInt("employeeId");
            base.OnViewInit(values);
        }

        protected override async Task LoadItems()
        {
            var jobs = await m_service.GetEmployeeJobs(m_employeeId);
            if (Check(jobs))
                SetItems(jobs.Object.Select(j => new EmployeeJobRole { JobID = j.ID, Columns = new[] { j.Name, string.Empty } }));
        }
    }

    /// <summary>The company information page of the manager side.</summary>
    public class ManagerCompanyInfoViewModel : CalnoTec.Core.ViewModels.BaseWebViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Company Info";
        public Uri StartURL { get; }

        public ManagerCompanyInfoViewModel(IConfigurationService configService, IStringService stringService, IESSConfigurationService essConfigService)
            : base(null, configService, stringService, essConfigService)
        {
            // The same configured address that the module checks before listing the company info
            // entry.
            StartURL = essConfigService.MGRCompanyInfoAddress;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Schedule.Models;
using CalnoTec.Core.MGR.Models.Schedule;
using CalnoTec.Core.MGR.Models.WeeklyReport;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.MGR.ViewModels.ShiftEdit
{
    /// <summary>Start and end of a shift or shift detail in 15 minute steps; applying hands both back.</summary>
    public class ShiftTimeViewModel : WFMViewModel
    {
        public const double MinShiftHours = 1;
        private DateTime m_start, m_end;
        protected override string AnalyticsViewModelName => "MGR: Shift Time";

        public DateTime Start { get => m_start; set { m_start = value; Changed(); } }
        public DateTime End { get => m_end; set { m_end = value; Changed(); } }
        public double Hours => (End > Start ? End - Start : End.AddDays(1) - Start).TotalHours;
        public string DurationText => string.Format(CultureInfo.CurrentCulture, Localiser.Get("shift_duration_format", "{0:0.00}"), Hours);
        /// <summary>Hours short of the shortest shift allowed; 0 when the shift is long enough.</summary>
        public double DurationIsLessThanMinShift => Math.Max(0, MinShiftHours - Hours);

        public ShiftTimeViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            m_start = Parse(values.GetString("start"));
            m_end = Parse(values.GetString("end"));
        }

        static DateTime Parse(string text) => text == null ? DateTime.Today : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

        void Changed()
        {
            RaisePropertyChanged(() => Start);
            RaisePropertyChanged(() => End);
            RaisePropertyChanged(() => DurationText);
        }

        public void OnApply() => Close(new Params<DateTime, DateTime>(Start, End > Start ? End : End.AddDays(1)));
    }

    /// <summary>The times of a break or meal added to a shift.</summary>
    public class AddShiftDetailViewModel : ShiftTimeViewModel
    {
        public AddShiftDetailViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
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
            Jobs = (values.GetString("jobs") ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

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
            var date = DateTime.Parse(values.GetString("date", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            EmployeeName = values.GetString("employeeName");
            ShiftDate = date.ToString("d", CultureInfo.CurrentCulture);
            Change = values.GetString("change");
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
            Editable = values.GetBoolean("editable", true);
            AllowDelete = values.GetBoolean("allowDelete");
            SetTimes(DateTime.Parse(values.GetString("start", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                     DateTime.Parse(values.GetString("end", DateTime.Today.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), false);
        }

        void SetTimes(DateTime start, DateTime end, bool changed)
        {
            Start = start;
            End = end;
            HasChanges |= changed;
            ShiftItems = new List<ShiftSection> { new ShiftSection { Title = Localiser.Get("edit_shift_section_shift"), Items = new List<ShiftItem> { new ShiftItem { Title = Localiser.Get("edit_shift_time"), Time = $"{start:t} - {end:t}" } } } };
            RaiseModelChanged();
        }

        public void EditTimes() => ShowViewModel<CalnoTec.Core.MGR.ViewModels.ShiftEdit.ShiftTimeViewModel>(new { start = Start.ToString("o"), end = End.ToString("o") });

        public void OnReturn(DateTime start, DateTime end) => SetTimes(start, end, true);

        public void OnSave() => Close(new Params<DateTime, DateTime>(Start, End));

        public void OnCancel()
        {
            HasChanges = false;
            Close();
        }

        public bool CanClose() => !HasChanges;
    }
}

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>A weekly report of metrics in sections; the first is the overview.</summary>
    public class BaseManagerWeeklyReportViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Weekly Report";
        public List<MetricReportData> Data { get; protected set; } = new List<MetricReportData>();

        public BaseManagerWeeklyReportViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }
    }

    /// <summary>Groups of filter values chosen together; saving hands them back.</summary>
    public class PELDAVIKFilterGroupViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Filter Group";
        public List<string> Selected { get; } = new List<string>();

        public PELDAVIKFilterGroupViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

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
        public bool CanSave => !string.IsNullOrEmpty(Job) && StartDate.HasValue && (!EndDate.HasValue || EndDate >= StartDate);

        public AddSecondaryJobViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public void Submit()
        {
            if (CanSave)
                Close(new Params<string, DateTime?>(Job, EndDate));
        }

        public bool CanClose() => true;
    }

    /// <summary>An employee's schedule; the day, week and month screens show its events.</summary>
    public class ManagerEmployeeScheduleDayViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Employee Schedule";
        public List<CalnoTec.Core.Models.Schedule.ScheduleEvent> Events { get; protected set; } = new List<CalnoTec.Core.Models.Schedule.ScheduleEvent>();
        protected int EmployeeId { get; private set; }

        public ManagerEmployeeScheduleDayViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            EmployeeId = values.GetInt("employeeId");
        }
    }

    public class ManagerEmployeeScheduleWeekViewModel : ManagerEmployeeScheduleDayViewModel
    {
        public ManagerEmployeeScheduleWeekViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }
        public void ShowMonth() => ShowViewModel<ManagerEmployeeScheduleMonthViewModel>(new { employeeId = EmployeeId });
    }

    public class ManagerEmployeeScheduleMonthViewModel : ManagerEmployeeScheduleDayViewModel
    {
        public ManagerEmployeeScheduleMonthViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }
    }

    /// <summary>An employee's schedule requirement: its cycle of weeks, from a start to an optional end date.</summary>
    public class ManagerEmployeeScheduleRequirementsDetailsViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Schedule Requirement";
        public bool HasNoEndDate { get; set; }
        public bool EndDateIsDisabled => HasNoEndDate;
        public bool HasChanges { get; set; }

        public ManagerEmployeeScheduleRequirementsDetailsViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public bool CanClose() => !HasChanges;
    }

    /// <summary>One week of a schedule requirement, by kind: fixed shifts, preferred and general availability.</summary>
    public class ManagerEmployeeScheduleRequirementWeekDetailViewModel : WFMViewModel
    {
        public enum ScheduleRequirementWeekType { Fixed, Preferred, General }

        protected override string AnalyticsViewModelName => "MGR: Schedule Requirement Week";
        public ScheduleRequirementWeekType[] Tabs => new[] { ScheduleRequirementWeekType.Fixed, ScheduleRequirementWeekType.Preferred, ScheduleRequirementWeekType.General };
        public ScheduleRequirementWeekType SelectedTab { get; private set; }
        public bool HasChanges { get; set; }

        public ManagerEmployeeScheduleRequirementWeekDetailViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public void OnTabSelected(ScheduleRequirementWeekType tab)
        {
            SelectedTab = tab;
            RaisePropertyChanged(() => SelectedTab);
        }

        public bool CanClose() => !HasChanges;
    }
}

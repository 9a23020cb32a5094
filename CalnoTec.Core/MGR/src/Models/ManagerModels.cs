/*
 * Data holders for the manager screens, grouped by screen: rows extending SortableData, sections
 * implementing ISection, and settable DTO-style classes. Most carry no logic. SiteTimecardEntry's
 * constructor copies a server timecard into read-only properties and turns its exception texts and
 * job ids into lists. DailyOverviewDetails derives its exception flag and joined exception text
 * from that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Common;

namespace CalnoTec.Core.MGR.Models
{
    /// <summary>A table row of a manager list: its columns and the record it was built from.</summary>
    public class ManagerDataRow : SortableData
    {
        /// <summary>
        /// Typed as object so one row class can carry any list's record; readers cast it back.
        /// </summary>
        public object Item { get; set; }
    }

    /// <summary>One job an employee can work; Rank is shown by sites that rank their jobs.</summary>
    public class EmployeeJobRole : SortableData
    {
        public int JobID { get; set; }
        /// <summary>
        /// Nullable, so a job can have no rank.
        /// </summary>
        public int? Rank { get; set; }
    }

    public class EmployeeAttributeDetail : SortableData { }

    /// <summary>The employee's header data on the details screen.</summary>
    public class ManagerEmployeeDetails
    {
        public PELDAVIKEmployeeContactInformation Contact { get; set; }
        /// <summary>
        /// Starts empty, so callers can add to it without a null check.
        /// </summary>
        public List<string> Jobs { get; set; } = new List<string>();
    }

    /// <summary>The store's week in figures for the KPI overview; the first entry is the overview header.</summary>
    public class KPIData
    {
        /// <summary>The row's caption (the cell's kpititle).</summary>
        public string Title { get; set; }
        /// <summary>
        /// Marks the header entry rather than a week's figures.
        /// </summary>
        public bool IsOverview { get; set; }
        public bool IsLoaded { get; set; }
        public int ScheduleEdits { get; set; }
        /// <summary>A fraction: 1 is fully accurate.</summary>
        public decimal ScheduleAccuracy { get; set; }
        public int PunchExceptions { get; set; }
        public int PunchAdjustments { get; set; }
        public int PayAdjustments { get; set; }
        public decimal PayAdjustmentAmount { get; set; }
        public int UnpairedPunches { get; set; }
    }

    public class EmployeeScheduleRequirementCycleWeek
    {
        public int WeekNumber { get; set; }
    }
}

namespace CalnoTec.Core.MGR.Models.Schedule
{
    public enum StoreScheduleTabs { ByStore, ByJob }

    public class ShiftItem
    {
        public string Title { get; set; }
        public string Time { get; set; }
    }

    public class ShiftSection : Consortium.Controls.Core.ISection
    {
        public string Title { get; set; }
        /// <summary>
        /// A non-generic list, so a section's items can be of any row type.
        /// </summary>
        public System.Collections.IList Items { get; set; }
    }
}

namespace CalnoTec.Core.MGR.Models.EditPunches
{
    public class EditPunchesExceptionItem
    {
        public string ExceptionName { get; set; }
        public bool IsAcknowledged { get; set; }
        /// <summary>
        /// Lets a list or a string join of these items show the exception names.
        /// </summary>
        public override string ToString() => ExceptionName;
    }

    /// <summary>One punch of the shift being edited: its scheduled and actual time.</summary>
    public class EditShiftPunchData
    {
        public bool IsStart { get; set; }
        public PELDAVIK.WFM.API.TnA.PunchCodes PunchCode { get; set; }
        public DateTime? Scheduled { get; set; }
        public DateTime? Actual { get; set; }
        public bool ActualEdited { get; set; }
        public bool CanEdit { get; set; }
        public List<EditPunchesExceptionItem> MajorExceptions { get; set; } = new List<EditPunchesExceptionItem>();
        public List<EditPunchesExceptionItem> MinorExceptions { get; set; } = new List<EditPunchesExceptionItem>();
        /// <summary>
        /// True for an empty list, since TrueForAll holds over no items; MinorExceptions must not
        /// be null.
        /// </summary>
        public bool HasAcknowledgedAllMinorExceptions => MinorExceptions.TrueForAll(x => x.IsAcknowledged);
    }
}

namespace CalnoTec.Core.MGR.Models.DailyOverview
{
    public class SiteTimecardException { public string Text { get; set; } }
    public class SiteTimecardJob { public string JobName { get; set; } }

    /// <summary>A site timecard as the daily overview shows it: planned and actual times, jobs and exceptions.</summary>
    public class SiteTimecardEntry
    {
        /// <summary>
        /// jobName maps a job id to its display name and is called once per id, in order.
        /// </summary>
        public SiteTimecardEntry(PELDAVIKSiteTimecard timecard, Func<int, string> jobName)
        {
            ShiftStartPlanned = timecard.ScheduledStart;
            ShiftEndPlanned = timecard.ScheduledEnd;
            ShiftStartActual = timecard.PunchedStart;
            ShiftEndActual = timecard.PunchedEnd;
            // A missing borrowed flag counts as not borrowed.
            IsEmployeeBorrowed = timecard.IsEmployeeBorrowed ?? false;
            // Null exception texts or job ids become empty lists, so Exceptions and Jobs are never
            // null after construction.
            Exceptions = (timecard.PunchExceptions ?? new string[0]).Select(x => new SiteTimecardException { Text = x }).ToList();
            Jobs = (timecard.JobIDs ?? new int[0]).Select(x => new SiteTimecardJob { JobName = jobName(x) }).ToList();
            EmployeeID = timecard.EmployeeID;
            // ShiftID is the scheduled shift and PunchedShiftID the punched one; either may be
            // null.
            ShiftID = timecard.ScheduledShiftID;
            PunchedShiftID = timecard.PunchedShiftID;
        }

        public DateTime? ShiftStartPlanned { get; }
        public DateTime? ShiftEndPlanned { get; }
        public DateTime? ShiftStartActual { get; }
        public DateTime? ShiftEndActual { get; }
        /// <summary>
        /// Not set by the constructor; stays false until a caller marks the actual start as edited.
        /// </summary>
        public bool ShiftStartActualEdited { get; set; }
        public bool ShiftEndActualEdited { get; set; }
        public bool IsEmployeeBorrowed { get; }
        public List<SiteTimecardException> Exceptions { get; }
        public List<SiteTimecardJob> Jobs { get; }
        public int EmployeeID { get; }
        public int? ShiftID { get; }
        public int? PunchedShiftID { get; }
    }

    public class DailyOverviewDetails : SortableData
    {
        public SiteTimecardEntry Timecard { get; set; }
        /// <summary>
        /// Relies on the constructor's non-null Exceptions list; false without a timecard.
        /// </summary>
        public bool HasException => Timecard != null && Timecard.Exceptions.Count > 0;
        /// <summary>
        /// Joins the texts with ", ", e.g. "Late" and "No break" give "Late, No break"; empty
        /// without a timecard.
        /// </summary>
        public string Exceptions => Timecard == null ? string.Empty : string.Join(", ", Timecard.Exceptions.Select(x => x.Text));
        public bool AcknowledgeEnabled { get; set; }
        public bool HasUnacknowledgedException { get; set; }
    }
}

namespace CalnoTec.Core.MGR.Models.WeeklyReport
{
    public enum ReportMetricFormat { Number, Currency, Percentage }

    public class MetricReportEntry
    {
        public string Name { get; set; }
        /// <summary>
        /// Null when the metric has no value.
        /// </summary>
        public decimal? Value { get; set; }
        public ReportMetricFormat Format { get; set; }
        public bool IsSummary { get; set; }
        public string CurrencySymbol { get; set; }
    }

    public class MetricReportData
    {
        /// <summary>The report's caption (the cell's title).</summary>
        public string Title { get; set; }
        public bool IsOverview { get; set; }
        public bool IsLoaded { get; set; }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<MetricReportEntry> Data { get; set; } = new List<MetricReportEntry>();
    }
}

namespace CalnoTec.Core.MGR.Models.Availability
{
    public class ScheduleRequirementAvailabilityEntry
    {
        /// <summary>
        /// Nullable, so an entry can carry no start or end time.
        /// </summary>
        public TimeSpan? Start { get; set; }
        public TimeSpan? End { get; set; }
        public bool CanEdit { get; set; }
        public bool HasJobSelection { get; set; }
        public string EmptyString { get; set; }
    }

    /// <summary>A day of a schedule requirement week; its entries are the section's items.</summary>
    public class ScheduleRequirementAvailabilitySection : Consortium.Controls.Core.ISection
    {
        public DayOfWeek Day { get; set; }
        public bool IsAllDay { get; set; }
        public System.Collections.IList Items { get; set; }
    }
}

namespace CalnoTec.Core.MGR
{
    public class TimeSpanEntry
    {
        public TimeSpan? Start { get; set; }
        public TimeSpan? End { get; set; }
    }

    public class GeneralAvailability
    {
        public DayOfWeek DayOfWeek { get; set; }
    }
}

namespace CalnoTec.Core.MGR.Interfaces
{
    /// <summary>A screen whose list the search cell filters.</summary>
    public interface ISearchViewModel
    {
        /// <summary>
        /// The text the search cell filters the list by.
        /// </summary>
        string SearchText { get; set; }
    }
}

namespace CalnoTec.Core
{
    /// <summary>A row of the schedule's demand table.</summary>
    public class DemandScheduleCellItem : SortableData { }
}

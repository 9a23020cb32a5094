/*
 * Data shapes for an employee's schedule, profile, availability, shift swaps and time off, plus
 * extension methods that turn the service's single-letter status and relationship codes into
 * enums. Most classes are plain property bags filled from JSON, and the few computed members are
 * marked JsonIgnore so Newtonsoft skips them. PELDAVIKEmployeeProfileData.NextOfKin goes through
 * GetNextOfKin, and GetCode maps the enum back, so together they convert a relationship both ways.
 * Each GetApprovalStatus overload reads one string field and falls back to Error for any letter it
 * does not know, null included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    #region PELDAVIKEmployeeAvailability
    /// <summary>
    /// One weekday's standing availability, held as an all-day flag plus up to two time windows
    /// whose starts and ends are all nullable.
    /// </summary>
    public class PELDAVIKEmployeeDefaultAvailability
    {
        public bool IsAllDay { get; set; }

        /// <summary>
        /// Get/Set StartTime1
        /// </summary>
        public DateTime? StartTime1 { get; set; }

        /// <summary>
        /// Get/Set EndTime1
        /// </summary>
        public DateTime? EndTime1 { get; set; }

        /// <summary>
        /// Get/Set StartTime2
        /// </summary>
        public DateTime? StartTime2 { get; set; }

        /// <summary>
        /// Get/Set EndTime2
        /// </summary>
        public DateTime? EndTime2 { get; set; }

        /// <summary>
        /// Get/Set DayOfWeek
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }
    }
    #endregion

    #region PELDAVIKJobRole
    /// <summary>
    /// One job assignment: ID and JobID are separate integers, Start, End and Rank are nullable, so
    /// a missing rank stays null rather than becoming zero.
    /// </summary>
    public class PELDAVIKJobRole
    {
        public DateTime? End { get; set; }
        public DateTime? Start { get; set; }
        public string TypeCode { get; set; }
        public string JobName { get; set; }
        public int JobID { get; set; }
        public int ID { get; set; }
        public string DepartmentName { get; set; }
        public string Skill { get; set; }
        public int? Rank { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeProfileData
    /// <summary>
    /// Employee profile filled from JSON by property name; only NextOfKin is computed. Non-nullable
    /// fields such as IsMinor, IsActive and PrimaryJobPayRate keep false or 0 when the JSON omits
    /// them.
    /// </summary>
    public class PELDAVIKEmployeeProfileData
    {
        public DateTime? LastPunchedShiftPayPeriodEnd { get; set; }
        public string CountryName { get; set; }
        public DateTime? SeniorityDate { get; set; }
        public string WorkPhone { get; set; }
        public string NickName { get; set; }
        public bool IsMinor { get; set; }
        public DateTime? BusinessDateOfLastPunchedShift { get; set; }
        public double PrimaryJobPayRate { get; set; }
        public string LastName { get; set; }
        public DateTime? CurrentPayPeriodEnd { get; set; }
        public string HomePhone { get; set; }
        public string StateCode { get; set; }
        public string EmergencyContactPhone { get; set; }
        public string EmergencyContactName { get; set; }
        /// <summary>
        /// Nullable, so an absent ID stays null instead of reading as employee 0.
        /// </summary>
        public int? EmployeeID { get; set; }
        public bool IsActive { get; set; }
        public DateTime? LastPunchedShiftPayPeriodStart { get; set; }
        public string FirstName { get; set; }
        public string BadgeNumber { get; set; }
        public string CountryID { get; set; }
        public string CountryCode { get; set; }
        public string Zip { get; set; }
        public string MinorRuleCode { get; set; }
        public string Suffix { get; set; }
        public string SSN { get; set; }
        public string MinorStatusCode { get; set; }
        /// <summary>
        /// Single-letter relationship code; NextOfKin translates it, and GetCode produces it from
        /// the enum.
        /// </summary>
        public string ContactRelationship { get; set; }
        public DateTime? BirthDate { get; set; }
        public string City { get; set; }
        public string StateName { get; set; }
        public string MiddleName { get; set; }
        public string CellPhone { get; set; }
        public string Email { get; set; }
        public string StateID { get; set; }
        public DateTime? HireDate { get; set; }
        public bool IsSalariedEmployee { get; set; }
        public DateTime? CurrentPayPeriodStart { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Get the next of kin type from ContactRelationship
        /// </summary>
        [JsonIgnore]
        public NextOfKinType NextOfKin
        {
            get
            {
                // Recomputed on each read, so a change to ContactRelationship shows at once; a
                // null or unknown code gives Other.
                return this.GetNextOfKin();
            }
        }
    }
    #endregion

    #region PELDAVIKAvailableJobSummary
    /// <summary>
    /// One job the employee can work, by name and ID, with IsPrimary marking the primary one.
    /// </summary>
    public class PELDAVIKAvailableJobSummary
    {
        /// <summary>
        /// Get/Set Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Get/Set JobID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Get/Set IsPrimary
        /// </summary>
        public bool IsPrimary { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeScheduleRequirementSummary
    /// <summary>
    /// Summary of a schedule requirement; JobList is typed object[], so its elements are untyped
    /// after deserialization and callers must inspect each element's runtime type.
    /// </summary>
    public class PELDAVIKEmployeeScheduleRequirementSummary
    {
        /// <summary>
        /// Get/Set ScheduleID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Get/Set EmployeeID
        /// </summary>
        public int EmployeeID { get; set; }

        /// <summary>
        /// Get/Set EndDate
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Get/Set StartDate
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Get/Set NumberOfWeeks
        /// </summary>
        public int NumberOfWeeks { get; set; }

        /// <summary>
        /// Get/Set JobList
        /// </summary>
        public object[] JobList { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeScheduleRequirementDetails
    /// <summary>
    /// Full requirement for a repeating cycle of NumberOfWeeks weeks; the preferred, general and
    /// fixed-shift lists all address their days by WeekNumber and DayOfWeek.
    /// </summary>
    public class PELDAVIKEmployeeScheduleRequirementDetails
    {
        public int ID { get; set; }
        public int EmployeeID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? CycleBaseDate { get; set; }
        public int NumberOfWeeks { get; set; }
        public PELDAVIKEmployeeScheduleRequirementCycleDay[] PreferredAvailList { get; set; }
        public PELDAVIKEmployeeScheduleFixedShiftCycleDay[] FixedShiftList { get; set; }
        public PELDAVIKEmployeeScheduleRequirementCycleDay[] GeneralAvailList { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeScheduleRequirementCycleDay
    /// <summary>
    /// One timed window on a given week and day of the cycle; DayOfWeek here is a plain int, not
    /// System.DayOfWeek, so mapping to the enum-typed classes in this file is left to the caller.
    /// </summary>
    public class PELDAVIKEmployeeScheduleRequirementCycleDay
    {
        public int WeekNumber { get; set; }
        public int DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeScheduleFixedShiftCycleDay
    /// <summary>
    /// A week-and-day slot of fixed shifts, where several job segments, each with its own job and
    /// time range, can share one day.
    /// </summary>
    public class PELDAVIKEmployeeScheduleFixedShiftCycleDay
    {
        public int WeekNumber { get; set; }
        public int DayOfWeek { get; set; }
        /// <summary>
        /// If the JSON omits this field the list stays null rather than empty.
        /// </summary>
        public List<PELDAVIKEmployeeScheduleFixedShiftEntry> JobSegments { get; set; }
    }
    #endregion

    #region PELDAVIKEmployeeScheduleFixedShiftEntry
    /// <summary>
    /// One job-specific segment inside a fixed-shift day, timed by TimeSpan values.
    /// </summary>
    public class PELDAVIKEmployeeScheduleFixedShiftEntry
    {
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public int JobID { get; set; }
        public string JobName { get; set; }
    }
    #endregion

    #region PELDAVIKFixedShiftJobSegment
    /// <summary>
    /// Fixed-shift segment in a different form from PELDAVIKEmployeeScheduleFixedShiftEntry: Start
    /// and End are nullable DateTimes rather than TimeSpans, WeekNumber is nullable, and JobID is a
    /// string unlike the int JobIDs elsewhere.
    /// </summary>
    public class PELDAVIKFixedShiftJobSegment
    {
        public DayOfWeek DayOfWeek { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public int? WeekNumber { get; set; }
        /// <summary>
        /// Null when the JSON has no conflicts field, an empty array when it sends one with no
        /// items.
        /// </summary>
        public PELDAVIKAvailabilityRequestConflict[] Conflicts { get; set; }
        public string JobID{ get; set; }
    }
    #endregion

    #region PELDAVIKGeneralAvailability
    /// <summary>
    /// Availability for one weekday of a given cycle week, as an IsAvailable flag with any number
    /// of time spans.
    /// </summary>
    public class PELDAVIKGeneralAvailability
    {
        public DayOfWeek DayOfWeek { get; set; }

        public bool IsAvailable { get; set; }

        public int WeekNumber { get; set; }

        public PELDAVIKTimeSpan[] TimeSpans { get; set; }
    }
    #endregion

    #region PELDAVIKTimeSpan
    /// <summary>
    /// A window within a day with nullable ends; IsFullDay tests for the exact midnight-to-midnight
    /// span.
    /// </summary>
    public class PELDAVIKTimeSpan
    {
        /// <summary>
        /// Get/Set Start
        /// </summary>
        public TimeSpan? Start { get; set; }

        /// <summary>
        /// Get/Set End
        /// </summary>
        public TimeSpan? End { get; set; }

        /// <summary>
        /// Get/Set EmptyString
        /// </summary>
        [JsonIgnore]
        public string EmptyString { get; set; }

        /// <summary>
        /// True only when both ends are set and the span runs from zero to exactly one day.
        /// Example: Start 00:00 and End 1.00:00:00 give true; End 23:59 gives false, and a null
        /// Start gives false.
        /// </summary>
        public bool IsFullDay()
        {
            return Start.HasValue && End.HasValue && Start == TimeSpan.Zero && End == TimeSpan.FromDays(1);
        }

    }
    #endregion

    #region PELDAVIKRequestedShiftSwap

    /// <summary>
    /// A swap the employee asked for: the offered shifts, the shift gained and lost, and the
    /// RequestStatus letter that GetApprovalStatus translates.
    /// </summary>
    public class PELDAVIKRequestedShiftSwap
    {
        /// <summary>
        /// Get/Set SwappeeName
        /// </summary>
        public string SwappeeName { get; set; }

        /// <summary>
        /// Get/Set StartOfWeek
        /// </summary>
        public DateTime StartOfWeek { get; set; }

        /// <summary>
        /// Get/Set SwapperNetWeeklyHoursDelta
        /// </summary>
        public double SwapperNetWeeklyHoursDelta { get; set; }

        /// <summary>
        /// Get/Set RequestStatus
        /// </summary>
        public string RequestStatus { get; set; }

        /// <summary>
        /// Get/Set SwappeeScheduledShiftID
        /// </summary>
        public int SwappeeScheduledShiftID { get; set; }

        /// <summary>
        /// Get/Set SwapID
        /// </summary>
        public int SwapID { get; set; }

        /// <summary>
        /// Get/Set RequestedByMeShifts
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail[] RequestedByMeShifts { get; set; }

        /// <summary>
        /// Get/Set GainedShift
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail GainedShift { get; set; }

        /// <summary>
        /// Get/Set LostShift
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail LostShift { get; set; }
    }
    #endregion

    #region PELDAVIKPendingApprovalShiftSwap

    /// <summary>
    /// A swap seen from the swappee's side: SwapperName names the other party, and
    /// GetApprovalStatus reads SwappeeStatusCode instead of a RequestStatus field.
    /// </summary>
    public class PELDAVIKPendingApprovalShiftSwap
    {
        /// <summary>
        /// Get/Set StartOfWeek
        /// </summary>
        public DateTime StartOfWeek { get; set; }

        /// <summary>
        /// Get/Set SwapperName
        /// </summary>
        public string SwapperName { get; set; }

        /// <summary>
        /// Get/Set PendingApprovalShifts
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail[] PendingApprovalShifts { get; set; }

        /// <summary>
        /// Get/Set SwappeeStatusCode
        /// </summary>
        public string SwappeeStatusCode { get; set; }

        /// <summary>
        /// Get/Set SwapID
        /// </summary>
        public int SwapID { get; set; }

        /// <summary>
        /// Get/Set SwappeeNetWeeklyHoursDelta
        /// </summary>
        public double SwappeeNetWeeklyHoursDelta { get; set; }

        /// <summary>
        /// Get/Set GainedShift
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail GainedShift { get; set; }

        /// <summary>
        /// Get/Set LostShift
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail LostShift { get; set; }
    }
    #endregion

    #region PELDAVIKRequestShiftSwapScheduleDetail

    /// <summary>
    /// One shift inside a swap, with full start and end timestamps; DurationText formats just their
    /// times of day.
    /// </summary>
    public class PELDAVIKRequestShiftSwapScheduleDetail
    {
        /// <summary>
        /// Get/Set Date
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Get/Set TypeCode
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Get/Set ShiftStart
        /// </summary>
        public DateTime ShiftStart { get; set; }

        /// <summary>
        /// Get/Set ShiftID
        /// </summary>
        public int ShiftID { get; set; }

        /// <summary>
        /// Get/Set ShiftEnd
        /// </summary>
        public DateTime ShiftEnd { get; set; }

        /// <summary>
        /// Get/Set JobNames
        /// </summary>
        public string JobNames { get; set; }

        /// <summary>
        /// Get/Set FixedShift
        /// </summary>
        public bool FixedShift { get; set; }

        /// <summary>
        /// Get/Set JobColor
        /// </summary>
        public string JobColor { get; set; }

        /// <summary>
        /// Get the duration formated as hh:mm - hh:mm
        /// </summary>
        [JsonIgnore]
        public string DurationText
        {
            get
            {
                // TimeOfDay drops the date and hh\:mm prints zero-padded hours 00 to 23 and
                // minutes. Example: 09:30 to 17:00 gives "09:30 - 17:00"; a shift from 22:00 to
                // 06:00 the next day gives "22:00 - 06:00" with no sign of the date change.
                return string.Format("{0:hh\\:mm} - {1:hh\\:mm}", ShiftStart.TimeOfDay, ShiftEnd.TimeOfDay);
            }
        }
    }
    #endregion

    #region PELDAVIKSwapShiftApproval

    /// <summary>
    /// A swap as listed for approval, with both employees and the raw StatusCode; unlike the other
    /// swap types, ID and SwappeeScheduledShiftID are strings here.
    /// </summary>
    public class PELDAVIKSwapShiftApproval
    {
        /// <summary>
        /// Get/Set StatusCode
        /// </summary>
        public string StatusCode { get; set; }

        /// <summary>
        /// Get/Set RequestedOn
        /// </summary>
        public DateTime RequestedOn { get; set; }

        /// <summary>
        /// Get/Set RequestedFor
        /// </summary>
        public DateTime RequestedFor { get; set; }

        /// <summary>
        /// Get/Set ID
        /// </summary>
        public string ID{ get; set; }

        /// <summary>
        /// Get/Set SwappeeScheduledShiftID
        /// </summary>
        public string SwappeeScheduledShiftID { get; set; }

        /// <summary>
        /// Get/Set Swapper
        /// </summary>
        public PELDAVIKApprovalEmployeeInfo Swapper { get; set; }

        /// <summary>
        /// Get/Set Swappee
        /// </summary>
        public PELDAVIKApprovalEmployeeInfo Swappee { get; set; }
    }
    #endregion

    /// <summary>
    /// Code-to-enum conversions for the types above; each switch compares the exact lowercase
    /// string, so an uppercase or longer code falls to the default branch.
    /// </summary>
    public static class PELDAVIKEmployeeScheduleExtensions
    {
        #region PELDAVIKSwapShiftApproval

        /// <summary>
        /// Maps the RequestStatus letter. Example: "y" gives Pending and "a" gives Approved; "c"
        /// and any unrecognised or null value all give Error, so the result cannot tell them apart,
        /// while "x" has its own HistoricalError.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKRequestedShiftSwap self)
        {
            switch (self.RequestStatus)
            {
                case "a": return ApprovalStatus.Approved;
                case "y": return ApprovalStatus.Pending;
                case "r": return ApprovalStatus.Rejected;
                case "d": return ApprovalStatus.Deleted;
                case "n": return ApprovalStatus.None;
                case "i": return ApprovalStatus.Invalidated;
                case "c": return ApprovalStatus.Error;
                case "x": return ApprovalStatus.HistoricalError;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Same table as the requested-swap overload, applied to SwappeeStatusCode; the two must
        /// change together when a code is added.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKPendingApprovalShiftSwap self)
        {
            switch (self.SwappeeStatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "y": return ApprovalStatus.Pending;
                case "r": return ApprovalStatus.Rejected;
                case "d": return ApprovalStatus.Deleted;
                case "n": return ApprovalStatus.None;
                case "i": return ApprovalStatus.Invalidated;
                case "c": return ApprovalStatus.Error;
                case "x": return ApprovalStatus.HistoricalError;
                default: return ApprovalStatus.Error;
            }
        }

        #endregion

        #region timeOff

        /// <summary>
        /// Time-off codes know approved, deleted and rejected, and a request's (the manager's lists) also pending
        /// and cancelled; every other value, a null one included, becomes Error.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKEmployeeScheduledTimeOff self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Uses the three-code time-off table, so "p" and "c" give Error here.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKEmployeeHolidayRequest self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Audit entries share the three-code table.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKTimeOffAudit self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Five-code table: adds "p" for Pending and "c" for Cancelled, so here "c" means
        /// Cancelled, not Error as in the swap overloads.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKDetailedTimeOffRequest self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                case "p": return ApprovalStatus.Pending;
                case "c": return ApprovalStatus.Cancelled;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Same five codes as the detailed request overload.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKTimeOffRequest self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                case "p": return ApprovalStatus.Pending;
                case "c": return ApprovalStatus.Cancelled;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Timecard time-off entries know only a, d and r.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKEmployeeTimecardDayTOR self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Timecard audit entries use the same three codes as the entries they audit.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKEmployeeTimecardDayTORAudit self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }

        /// <summary>
        /// Peer requests also know only a, d and r, so a pending peer request's letter would give
        /// Error.
        /// </summary>
        public static ApprovalStatus GetApprovalStatus(this PELDAVIKTimeOffPeerRequest self)
        {
            switch (self.StatusCode)
            {
                case "a": return ApprovalStatus.Approved;
                case "d": return ApprovalStatus.Deleted;
                case "r": return ApprovalStatus.Rejected;
                default: return ApprovalStatus.Error;
            }
        }
        #endregion

        #region PELDAVIKEmployeeSchedule

        /// <summary>
        /// Reverse of GetNextOfKin: each named relationship has its own letter, and Other or any
        /// value outside the listed members becomes "r". Friend is "d", not "f", which belongs to
        /// Father.
        /// </summary>
        public static string GetCode(this NextOfKinType typeCode)
        {
            switch (typeCode)
            {
                case NextOfKinType.Brother: return "b";
                case NextOfKinType.Father: return "f";
                case NextOfKinType.Friend: return "d";
                case NextOfKinType.Guardian: return "g";
                case NextOfKinType.Mother: return "m";
                case NextOfKinType.SignificantOther: return "o";
                case NextOfKinType.Sister: return "s";
                case NextOfKinType.Spouse: return "p";
                // Other shares the default branch, so it and any unlisted value map to the same
                // code that GetNextOfKin turns back into Other.
                case NextOfKinType.Other:
                default:
                    return "r";
            }
        }

        /// <summary>
        /// Reads ContactRelationship; null, "r" and any unlisted letter give Other. Example: "p"
        /// gives Spouse, and GetCode(Spouse) gives "p" back.
        /// </summary>
        public static NextOfKinType GetNextOfKin(this PELDAVIKEmployeeProfileData self )
        {
            switch (self.ContactRelationship)
            {
                case "o": return NextOfKinType.SignificantOther;
                case "g": return NextOfKinType.Guardian;
                case "m": return NextOfKinType.Mother;
                case "f": return NextOfKinType.Father;
                case "s": return NextOfKinType.Sister;
                case "b": return NextOfKinType.Brother;
                case "d": return NextOfKinType.Friend;
                case "p": return NextOfKinType.Spouse;
                case "r":
                default:
                    return NextOfKinType.Other;
            }
        }
        #endregion
    }
}

/*
 * Flattens either a ScheduleEvent (optionally paired with a site timecard) or a timecard alone
 * into one summary row of scheduled times, punched times, job breakdown and punch exceptions. Each
 * constructor chains to the parameterless one, which sets a default colour and the EmptyShift
 * type, and then overwrites what its source provides; missing dates become DateTime.MinValue.
 * ShiftSummaryType has a private setter, so only the constructors choose it. That type drives the
 * row count from GetRowsForJobCell, while Errors turns the exception strings into
 * PunchExceptionType flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.Models.TimeAndAttendance;

namespace CalnoTec.Core.Models.Schedule
{

    public enum ShiftSummaryType {Shift, Timecard, EmptyShift}

    public class ShiftSummary
    {
        public string PrimaryJob { get; set; } = string.Empty;
        public string[] JobTransfers { get; set; } = new string[0];
        public List<JobDetail> JobTimes { get; set; } = new List<JobDetail>();

        public ShiftSummary()
        {
            Colour = "0x00FFFFFF";
            ShiftSummaryType = ShiftSummaryType.EmptyShift; //default
        }

        public const string OUT_LATE = "Out Late";
        public const string OUT_EARLY = "Out Early";
        public const string IN_LATE = "In Late";
        public const string IN_EARLY = "In Early";

        /// <summary>
        /// Each known exception string found by exact match in Exceptions adds its flag by bitwise
        /// OR. Unknown strings are ignored, and a null or empty array gives None. Example: { "In
        /// Late", "Out Early" } gives InLate | OutEarly.
        /// </summary>
        public PunchExceptionType Errors => Exceptions != null && Exceptions.Length > 0 ?
            ( Exceptions.Contains (OUT_LATE) ? PunchExceptionType.OutLate : PunchExceptionType.None ) |
            ( Exceptions.Contains (IN_LATE) ? PunchExceptionType.InLate : PunchExceptionType.None ) |
            ( Exceptions.Contains (OUT_EARLY) ? PunchExceptionType.OutEarly : PunchExceptionType.None ) |
            ( Exceptions.Contains (IN_EARLY) ? PunchExceptionType.InEarly : PunchExceptionType.None )
            : PunchExceptionType.None;

        public string TimeOffType { get; set; }
        public bool IsPreviousDay { get; set; }
        public string Colour { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime OriginalTimeoffStart { get; set; }
        public DateTime OriginalTimeoffEnd { get; set; }
        public DateTime PunchStart { get; set; }
        public DateTime PunchEnd { get; set; }
        public bool PunchStartIsEdited { get; set; }
        public bool PunchEndIsEdited { get; set; }
        public string[] Exceptions { get; set; }
        public bool IsTimeOff { get; set; }
        public long TimeOffRequestID { get; set; }
        public bool IsAllDay { get; set; }
        public int? ShiftId { get; set; }
        public int? PunchedShiftId { get; set; }
        public int? SiteID { get; set; }
        public double? ShiftDuration { get; set; }
        public double? WeekScheduledHours { get; set; }
        public FixedShiftStatus FixedShiftState { get; set; }
        public ShiftSummaryType ShiftSummaryType { get; private set; }

        /// <summary>
        /// Counts text rows for a job cell, returning 1 when JobTimes is null. Otherwise Shift and
        /// EmptyShift add one row per enabled option, and Timecard adds one fixed row plus one if
        /// durations are shown. Example: a Timecard with durations shown gives 1 + 1 + 1 = 3, and a
        /// Shift with only punch information shown gives 2.
        /// </summary>
        public int GetRowsForJobCell(int cellIndex, bool showShiftDurationOnStoreSchedule, bool showPunchInformationOnStoreSchedule)
        {
            var jobRows = 1;
            if(JobTimes != null)
            {
                switch(ShiftSummaryType)
                {
                    case ShiftSummaryType.Shift:
                    case ShiftSummaryType.EmptyShift:
                        if(showShiftDurationOnStoreSchedule)
                        {
                            jobRows += 1;
                        }
                        if(showPunchInformationOnStoreSchedule)
                        {
                            jobRows += 1;
                        }
                        break;
                    case ShiftSummaryType.Timecard:
                        jobRows += 1;
                        if(showShiftDurationOnStoreSchedule)
                        {
                            jobRows += 1;
                        }
                        break;
                }
            }
            return jobRows;
        }

        /// <summary>
        /// Passes a null timecard, so the punch times stay at default(DateTime), which equals
        /// DateTime.MinValue, and Exceptions stays null.
        /// </summary>
        public ShiftSummary(ScheduleEvent fromEvent, ShiftSummaryType shiftSummaryType) : this(fromEvent, null, shiftSummaryType)
        {
        }

        public ShiftSummary(ScheduleEvent fromEvent, PELDAVIK.WFM.API.PELDAVIKSiteTimecard fromTimecard, ShiftSummaryType shiftSummaryType) : this()
        {
            // Overwrites the default colour even when EventColour is null.
            Colour = fromEvent.EventColour;
            PrimaryJob = fromEvent.ShiftRole;
            // Both job lists are ordered by StartTime. A null JobDetails makes them null rather
            // than the empty defaults, and GetRowsForJobCell then returns 1.
            JobTransfers = fromEvent.JobDetails?.OrderBy(j => (j.StartTime)).Select(j => (j.JobName)).ToArray();
            JobTimes = fromEvent.JobDetails?.OrderBy(j => (j.StartTime)).ToList();
            Start = fromEvent.Start ?? DateTime.MinValue;
            End = fromEvent.End ?? DateTime.MinValue;
            OriginalTimeoffStart = fromEvent.OriginalTimeOffStart ?? DateTime.MinValue;
            OriginalTimeoffEnd = fromEvent.OriginalTimeOffEnd ?? DateTime.MinValue;

            IsTimeOff = fromEvent.IsHoliday;
            // TimeOffType is taken only for time-off events, so it stays null for shifts.
            if (IsTimeOff)
            {
                TimeOffType = fromEvent.TimeOffType;
            }
            TimeOffRequestID = fromEvent.TimeOffRequestId;
            IsAllDay = fromEvent.IsAllDay;
            ShiftId = fromEvent.ShiftId;
            SiteID = fromEvent.SiteID;
            PunchedShiftId = fromEvent.PunchedShiftId;
            if (fromTimecard != null)
            {
                PunchStart = fromTimecard.PunchedStart ?? DateTime.MinValue;
                PunchEnd = fromTimecard.PunchedEnd ?? DateTime.MinValue;
                Exceptions = fromTimecard.PunchExceptions;
                // The timecard's punched shift id replaces the one just copied from the event.
                PunchedShiftId = fromTimecard.PunchedShiftID;
            }
            FixedShiftState = fromEvent.FixedShiftState;
            ShiftSummaryType = shiftSummaryType;
        }   

        /// <summary>
        /// Timecard-only summary: scheduled times fill Start and End, while Colour, PrimaryJob and
        /// both job lists keep the parameterless constructor's defaults.
        /// </summary>
        public ShiftSummary(PELDAVIK.WFM.API.PELDAVIKSiteTimecard fromTimecard, string jobName, ShiftSummaryType shiftSummaryType) : this()
        {
            Start = fromTimecard.ScheduledStart ?? DateTime.MinValue;
            End = fromTimecard.ScheduledEnd ?? DateTime.MinValue;
            PunchStart = fromTimecard.PunchedStart ?? DateTime.MinValue;
            PunchEnd = fromTimecard.PunchedEnd ?? DateTime.MinValue;
            Exceptions = fromTimecard.PunchExceptions;
            ShiftId = fromTimecard.ScheduledShiftID;
            PunchedShiftId = fromTimecard.PunchedShiftID;
            ShiftSummaryType = shiftSummaryType;
        }
    }
}

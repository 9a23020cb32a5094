/*
 * Holds one day of an employee's schedule week, and every list starts empty so the week-level
 * checks in TempEmployeeData can read them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// One day of an employee's schedule week; Hours is the time of its shifts.
    /// </summary>
    public class TempEmployeeDayData
    {
        public DateTime DayStart { get; set; }
        public List<TempShiftData> Shifts { get; set; } = new List<TempShiftData>();
        public List<PELDAVIKEmployeeAssignedJob> FixedShifts { get; set; } = new List<PELDAVIKEmployeeAssignedJob>();
        /// <summary>
        /// AvailableForShiftTimes treats these ranges together with the week's constraint ranges.
        /// </summary>
        public List<PELDAVIKInterval> UnavailabilityRanges { get; set; } = new List<PELDAVIKInterval>();
        public List<PELDAVIKSiteManagerScheduledTimeOff> TimeOffRequestDetails { get; set; } = new List<PELDAVIKSiteManagerScheduledTimeOff>();

        /// <summary>
        /// Shifts 09:00–13:00 and 14:00–17:30 give 7.5.
        /// </summary>
        public double Hours { get { return Shifts.Sum(s => (s.End - s.Start).TotalHours); } }
    }
}

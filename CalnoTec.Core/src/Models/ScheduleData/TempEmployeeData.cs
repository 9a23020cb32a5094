using System;
using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// An employee's schedule week as the manager edits it: the days from WeekStart, the
    /// constraints and the warnings the checks raise.
    /// </summary>
    public class TempEmployeeData
    {
        public int EmployeeID { get; set; }
        public string Name { get; set; }
        public DateTime WeekStart { get; set; }
        public List<TempEmployeeDayData> Days { get; set; } = new List<TempEmployeeDayData>();
        public PELDAVIKScheduleConstraints Constraints { get; set; } = new PELDAVIKScheduleConstraints();
        public PELDAVIKScheduleEmployee EmployeeFromSchedule { get; set; }
        public PELDAVIKEmployeeContactInformation EmployeeInformation { get; set; }
        public List<PELDAVIKEmployeeAttribute> Attributes { get; set; }
        public List<PELDAVIKScheduleRule> ScheduleRules { get; set; }
        public int? ScheduleRule { get; set; }
        public bool IsMinor { get { return EmployeeFromSchedule?.IsMinor ?? false; } }

        public List<TempWarningData> DailyWarnings { get; } = new List<TempWarningData>();
        public List<TempWarningData> WeeklyWarnings { get; } = new List<TempWarningData>();

        public double Hours { get { return Days.Sum(d => d.Hours); } }
        public int DaysWorked { get { return Days.Count(d => d.Hours > 0); } }

        public void ResetEmployeeWarnings()
        {
            DailyWarnings.Clear();
            WeeklyWarnings.Clear();
        }

        public void AddWeeklyWarning(TempWarningData warning)
        {
            WeeklyWarnings.Add(warning);
        }

        /// <summary>
        /// False when the shift overlaps one of the employee's unavailable ranges.
        /// </summary>
        public bool AvailableForShiftTimes(DateTime start, DateTime end)
        {
            var ranges = Days.SelectMany(d => d.UnavailabilityRanges).Concat(Constraints?.UnavailabilityRanges ?? new List<PELDAVIKInterval>());
            return !ranges.Any(r => r.Start < end && r.End > start);
        }

        /// <summary>
        /// Compares the rest before the shift, since the end of the employee's latest earlier
        /// shift, with the minimum hours between shifts.
        /// </summary>
        public MinHoursBetweenShiftsResult CanWorkShiftMinHoursBetweenDays(TempShiftData shift)
        {
            var minHours = Constraints?.MinHoursBetweenShifts;
            var previous = Days.SelectMany(d => d.Shifts).Where(s => s != shift && s.End <= shift.Start).OrderBy(s => s.End).LastOrDefault();
            if (!minHours.HasValue || previous == null || previous.End.Date == shift.Start.Date)
            {
                return new MinHoursBetweenShiftsResult();
            }
            var rest = (shift.Start - previous.End).TotalHours;
            return new MinHoursBetweenShiftsResult { CreateWarning = rest < (double)minHours.Value, HoursDifference = (double)minHours.Value - rest };
        }
    }

    public class MinHoursBetweenShiftsResult
    {
        public bool CreateWarning { get; set; }
        public double HoursDifference { get; set; }
    }
}

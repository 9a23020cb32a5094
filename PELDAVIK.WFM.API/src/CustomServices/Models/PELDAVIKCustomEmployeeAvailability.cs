using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.CustomServices.Models
{
    /// <summary>
    /// The customer's availability: general availability, fixed shifts and hour limits, each entry
    /// tagged with its weekday and the week of the rotation.
    /// </summary>
    public class PELDAVIKCustomEmployeeAvailability
    {
        public long ID { get; set; }
        public int EmployeeID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? CycleBaseDate { get; set; }
        public int NumberOfWeeks { get; set; }
        public List<PELDAVIKCustomEmployeeAvailabilitySession> GeneralAvailabilityList { get; set; }
        public List<PELDAVIKCustomEmployeeAvailabilitySession> FixedShiftsList { get; set; }
        public List<PELDAVIKCustomEmployeeAvailabilityConstraints> ScheduleConstraintsList { get; set; }
    }

    public class PELDAVIKCustomEmployeeAvailabilitySession
    {
        public DayOfWeek DayOfWeek { get; set; }
        public int WeekNumber { get; set; }
        public bool IsAllDay { get; set; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
        public string JobList { get; set; }
    }

    /// <summary>
    /// Hour limits per weekday and per week; null means no limit.
    /// </summary>
    public class PELDAVIKCustomEmployeeAvailabilityConstraints
    {
        public double? MinHoursMonday { get; set; }
        public double? MaxHoursMonday { get; set; }
        public double? MinHoursTuesday { get; set; }
        public double? MaxHoursTuesday { get; set; }
        public double? MinHoursWednesday { get; set; }
        public double? MaxHoursWednesday { get; set; }
        public double? MinHoursThursday { get; set; }
        public double? MaxHoursThursday { get; set; }
        public double? MinHoursFriday { get; set; }
        public double? MaxHoursFriday { get; set; }
        public double? MinHoursSaturday { get; set; }
        public double? MaxHoursSaturday { get; set; }
        public double? MinHoursSunday { get; set; }
        public double? MaxHoursSunday { get; set; }
        public double? MinHoursPerWeek { get; set; }
        public double? MaxHoursPerWeek { get; set; }
    }

    /// <summary>
    /// One limit as the approval screens get it; -1 means no limit, and the week total has
    /// DayOfWeek -1.
    /// </summary>
    public class PELDAVIKScheduleConstraintsByWeekHours
    {
        public DayOfWeek DayOfWeek { get; set; }
        public double MinHours { get; set; }
        public double MaxHours { get; set; }
        public bool IsMinHrsModified { get; set; }
        public bool IsMaxHrsModified { get; set; }
    }
}

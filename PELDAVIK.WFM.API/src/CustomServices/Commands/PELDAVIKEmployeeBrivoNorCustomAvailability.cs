using System;

namespace PELDAVIK.WFM.API.CustomServices.Commands
{
    /// <summary>
    /// The customer's availability commands: the standard ones, with the week of the rotation each
    /// day belongs to, and the hour limits sent after the days.
    /// </summary>
    public class PELDAVIKEmployeeBrivoNorCustomCreateAvailability : PELDAVIKEmployeeCreateRequestAvailability
    {
        public DateTime? CycleBaseDate { get; set; }
        public int NumberOfWeeks { get; set; }
    }

    public class PELDAVIKEmployeeBrivoNorCustomAvailabilityAvailableAllDay : PELDAVIKEmployeeRequestAvailabilityAvailableAllDay
    {
        public int WeekNumber { get; set; }
    }

    public class PELDAVIKEmployeeBrivoNorCustomAvailabilityAvailablePartialDay : PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay
    {
        public int WeekNumber { get; set; }
    }

    public class PELDAVIKEmployeeBrivoNorCustomAvailabilityUnavailable : PELDAVIKEmployeeRequestAvailabilityUnavailable
    {
        public int WeekNumber { get; set; }
    }

    /// <summary>
    /// Minimum and maximum hours per weekday and per week from StartDate; null means no limit.
    /// </summary>
    public class PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints : PELDAVIKRequestAvailabilityDetail
    {
        public PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints() : base("ESS.Commands.Availability.SetScheduleConstraints") { }

        public DateTime StartDate { get; set; }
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
}

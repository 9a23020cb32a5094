using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Models.Availability
{
    /// <summary>
    /// An employee's availability over a rotation of NumberOfWeeks weeks: per weekday a column
    /// per week, plus the fixed shifts in the same shape and the hour constraints.
    /// </summary>
    public class EmployeeAvailabilityRequestModel
    {
        public long ID { get; set; }
        public int EmployeeID { get; set; }
        public PELDAVIKDateRange DateRange { get; set; }
        public DateTime? RotationStart { get; set; }
        public int NumberOfWeeks { get; set; }
        public List<EmployeeAvailabilityRequestDayRow> DayRows { get; set; }
        public List<EmployeeAvailabilityRequestDayRow> FixedShifts { get; set; }
        public List<EmployeeAvailabilityConstraintsEntry> Constraints { get; set; }
    }

    public class EmployeeAvailabilityRequestDayRow
    {
        public DayOfWeek DayOfWeek { get; set; }
        public List<EmployeeAvailabilityRequestWeekColumn> WeekColumns { get; set; }
    }

    public class EmployeeAvailabilityRequestWeekColumn
    {
        /// <summary>
        /// One of the AvailabilityRangeType values.
        /// </summary>
        public int AvailabilityRangeType { get; set; }
        public int WeekNumber { get; set; }
        public List<EmployeeAvailabilityRequestDayRange> TimeSpans { get; set; }
    }

    /// <summary>
    /// A span of a day; a fixed shift also names its jobs.
    /// </summary>
    public class EmployeeAvailabilityRequestDayRange
    {
        public TimeSpan? Start { get; set; }
        public TimeSpan? End { get; set; }
        public string JobList { get; set; }
        public bool IsFixedShift { get; set; }
    }

    /// <summary>
    /// The values of EmployeeAvailabilityRequestWeekColumn.AvailabilityRangeType, as the server
    /// sends them.
    /// </summary>
    public static class AvailabilityRangeType
    {
        public const int Empty = 0;
        public const int AllDay = 1;
        public const int Session = 2;
    }

    /// <summary>
    /// An entry of the employee's list of availability requests.
    /// </summary>
    /// <summary>One availability change request as the requests list shows it.</summary>
    public class EmployeeAvailabilityRequestData
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public PELDAVIK.WFM.API.Shared.Enums.EmployeeScheduleRequirementStatus Status { get; set; }
    }
}

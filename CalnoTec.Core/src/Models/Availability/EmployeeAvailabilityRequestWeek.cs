using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Controls.Core;

namespace CalnoTec.Core.Models.Availability
{
    /// <summary>
    /// One week of a rotation as the screens show it: a day per weekday with its availability
    /// entries, and the fixed shifts of that week in the same shape.
    /// </summary>
    public class EmployeeAvailabilityRequestWeek
    {
        public int WeekId { get; set; }
        public List<EmployeeAvailabilityRequestDayRowDetailSection> AssociatedWeekData { get; set; }
        public List<EmployeeAvailabilityRequestDayRowDetailSection> FixedShiftWeekData { get; set; }

        /// <summary>
        /// False when a day has an entry whose span ends before it starts.
        /// </summary>
        public bool AllRequirementsAreValid
        {
            get { return AssociatedWeekData == null || AssociatedWeekData.All(d => d.Entries == null || d.Entries.All(e => e.IsEmptyEntry || e.From <= e.To)); }
        }
    }

    /// <summary>
    /// A weekday of the week, shown as a section whose rows are its entries.
    /// </summary>
    public class EmployeeAvailabilityRequestDayRowDetailSection : ISection
    {
        public DayOfWeek Day { get; set; }
        public bool IsAllDay { get; set; }
        public List<EmployeeAvailabilityRequestWeekColumnDetailEntry> Entries { get; set; }
        System.Collections.IList ISection.Items => Entries;
    }

    /// <summary>
    /// A row of a day; a placeholder row carries EmptyString (and IsEmptyEntry) instead of times.
    /// </summary>
    public class EmployeeAvailabilityRequestWeekColumnDetailEntry
    {
        public EmployeeAvailabilityRangeType AvailabilityRangeType { get; set; }
        public List<EmployeeAvailabilityRequestDayRange> TimeSpans { get; set; }
        public TimeSpan From { get; set; }
        public TimeSpan To { get; set; }
        public string EmptyString { get; set; }
        public bool IsEmptyEntry { get; set; }
        public bool DayIsModified { get; set; }
        public bool IsFixedShift { get; set; }
        public string JobList { get; set; }
    }

    /// <summary>
    /// Minimum and maximum hours for a weekday, or for the week when IsWeekTotal is set; the
    /// Changed flags tell which limits the manager altered.
    /// </summary>
    public class EmployeeAvailabilityConstraintsEntry
    {
        public DayOfWeek DayOfWeek { get; set; }
        public bool IsWeekTotal { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public bool? MinChanged { get; set; }
        public bool? MaxChanged { get; set; }
    }
}

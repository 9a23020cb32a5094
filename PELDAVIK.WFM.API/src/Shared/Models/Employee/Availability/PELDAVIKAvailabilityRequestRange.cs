/*
 * One day's availability range as offsets. EndOffset defaults to one day, so a new range spans 0
 * to 24 hours.
 */
using System;

namespace PELDAVIK.WFM.API.Shared.Models.Employee.Availability
{
    public class PELDAVIKAvailabilityRequestRange
    {
        public string AvailabilityType { get; set; }

        public int DayOfWeek { get; set; }

        public TimeSpan EndOffset { get; set; } = TimeSpan.FromDays(1);

        public TimeSpan StartOffset { get; set; }

        public bool IsAllDay { get; set; }
    }
}

/*
 * Availability laid out as a grid. Each day row is tagged with a DayOfWeek and holds week columns
 * tagged with a WeekNumber, and each cell lists an AvailabilityRangeType and its time spans.
 * DateRange bounds the request with optional ends.
 */
using Newtonsoft.Json;
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKEmployeeAvailabilityRequestInfo
    {
        public PELDAVIKEmployeeAvailabilityRequestDayRowDetail[] DayRows { get; set; }
        public PELDAVIKDateRange DateRange { get; set; }

        public int NumberOfWeeks { get; set; }
    }

    public class PELDAVIKEmployeeAvailabilityRequestDayRowDetail
    {
        public PELDAVIKEmployeeAvailabilityRequestWeekColumnDetail[] WeekColumns { get; set; }
        public System.DayOfWeek DayOfWeek { get; set; }
    }

    public class PELDAVIKEmployeeAvailabilityRequestWeekColumnDetail
    {
        /// <summary>
        /// A plain int, so its values follow the codes the service uses.
        /// </summary>
        public int AvailabilityRangeType { get; set; }
        public PELDAVIKTimeSpan[] TimeSpans { get; set; }
        public int WeekNumber { get; set; }
    }

    public class PELDAVIKDateRange
    {
        /// <summary>
        /// Both ends are nullable, so either side of the range can be left open.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}

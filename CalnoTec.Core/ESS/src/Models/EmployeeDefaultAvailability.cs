using System;

using PELDAVIK.WFM.API;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// The availability entry for the default availability.
    /// </summary>
    public class EmployeeDefaultAvailability
    {
        /// <summary>
        /// Is All day availability.
        /// </summary>
        public bool IsAllDay { get; set; }

        /// <summary>
        /// Session 1 start time.
        /// </summary>
        public DateTime? StartTime1 { get; set; }

        /// <summary>
        ///  Session 1 end time.
        /// </summary>
        public DateTime? EndTime1 { get; set; }

        /// <summary>
        /// Session 2 start time.
        /// </summary>
        public DateTime? StartTime2 { get; set; }

        /// <summary>
        /// Session 2 end time.
        /// </summary>
        public DateTime? EndTime2 { get; set; }

        /// <summary>
        /// The associated day of the week.
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EmployeeDefaultAvailability()
        {
        }

        /// <summary>
        /// Constructor based on the data from a default availability.
        /// </summary>
        /// <param name="detailData">The data.</param>
        public EmployeeDefaultAvailability(PELDAVIKEmployeeDefaultAvailability detailData)
        {
            // Both sessions are copied as they are, nulls included; no check is made that a start
            // precedes its end or that the sessions follow IsAllDay.
            this.IsAllDay = detailData.IsAllDay;
            this.StartTime1 = detailData.StartTime1;
            this.EndTime1 = detailData.EndTime1;
            this.StartTime2 = detailData.StartTime2;
            this.EndTime2 = detailData.EndTime2;
            // DayOfWeek is a non-nullable enum, so a missing value would read as Sunday, its zero
            // value.
            this.DayOfWeek = detailData.DayOfWeek;
        }
    }
}

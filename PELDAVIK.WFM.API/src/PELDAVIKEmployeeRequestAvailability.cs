/*
 * Two availability commands: one marks a weekday as partly available with one or two time windows,
 * the other marks a weekday as unavailable. Each class passes a fixed command name to the
 * PELDAVIKRequestAvailabilityDetail base, and both constructors of a class pass the same name, so
 * the command sent depends only on which class is built.
 */
using System;

namespace PELDAVIK.WFM.API
{
    #region PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay

    public class PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay : PELDAVIKRequestAvailabilityDetail
    {
        public DayOfWeek DayOfWeek { get; set; }

        public DateTime StartTimestamp { get; set; }
        public DateTime EndTimestamp { get; set; }
        /// <summary>
        /// The second window is nullable, so a day may carry one window or two.
        /// </summary>
        public DateTime? StartTimestamp2 { get; set; }
        public DateTime? EndTimestamp2 { get; set; }

        public AvailabilityType Type { get; set; }
        public PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay()
           : base("ESS.Commands.Availability.SetAvailablePartialDay")
        {

        }

        public PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay (DateTime startTimestamp, DateTime endTimestamp, DateTime? startTimestamp2, DateTime? endTimestamp2, DayOfWeek dayofWeek)
            : base("ESS.Commands.Availability.SetAvailablePartialDay")
        {
            DayOfWeek = dayofWeek;
            StartTimestamp = startTimestamp;
            StartTimestamp2 = startTimestamp2;
            EndTimestamp2 = endTimestamp2;
            EndTimestamp = endTimestamp;
        }
    }
    #endregion

    #region PELDAVIKEmployeeRequestAvailabilityUnavailable

    public class PELDAVIKEmployeeRequestAvailabilityUnavailable : PELDAVIKRequestAvailabilityDetail
    {
        public DayOfWeek DayOfWeek { get; set; }

        public AvailabilityType Type { get; set; }

        public PELDAVIKEmployeeRequestAvailabilityUnavailable()
           : base("ESS.Commands.Availability.SetUnavailable")
        {

        }

        /// <summary>
        /// Only the weekday is needed here, since an unavailable day has no time windows to carry.
        /// </summary>
        public PELDAVIKEmployeeRequestAvailabilityUnavailable(DayOfWeek dayofWeek)
            : base("ESS.Commands.Availability.SetUnavailable")
        {
            DayOfWeek = dayofWeek;
        }
    }
    #endregion
}

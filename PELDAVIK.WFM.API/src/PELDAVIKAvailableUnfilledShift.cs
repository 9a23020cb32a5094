/*
 * One unfilled shift as listed by GetAvailableUnfilledShiftsResponse or returned by
 * AcceptUnfilledShiftResponse, with its ID kept as a string.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKAvailableUnfilledShift
    {
        public string SiteName { get; set; }
        public DateTime Start { get; set; }
        public string JobNames { get; set; }
        public string ShiftID { get; set; }
        public DateTime End { get; set; }
        public string Uri { get; set; }
    }
}

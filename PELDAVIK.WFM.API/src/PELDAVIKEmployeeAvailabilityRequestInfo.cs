/*
 * Shapes for an employee availability request and for a conflict it can raise. Only StartDate is
 * required; EndDate and CycleBaseDate are nullable, so they can be left unset. Availability itself
 * travels in the general, preferred and fixed-shift job segment arrays.
 */
using Newtonsoft.Json;
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKAvailabilityRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public DateTime? CycleBaseDate { get; set; }

        /// <summary>
        /// Typed as object, so its entries deserialize without a fixed shape.
        /// </summary>
        public object[] PreferredAvailabilityList { get; set; } // as we never used those lists, it will not make to define individual classes

        public string Comments { get; set; }

        public PELDAVIKFixedShiftJobSegment[] FixedShiftJobSegmentList { get; set; }

        public string ID { get; set; }
        public string EmployeeID { get; set; }
        public int NumberOfWeeks { get; set; }
        public PELDAVIKGeneralAvailability[] GeneralAvailabilityList { get; set; }
    }

    /// <summary>
    /// Reports one conflict by its type and exception name, both plain strings.
    /// </summary>
    public class PELDAVIKAvailabilityRequestConflict
    {
        public string ConflictType { get; set; }
        public string ExceptionName { get; set; }
    }
}

using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using System;
using System.Collections.Generic;
using Siesta;

namespace PELDAVIK.WFM.API.Utility
{
    /// <summary>
    /// ID, EmployeeID and JobID are non-nullable ints, so they serialize as 0 when not set. A null
    /// End leaves the secondary job open-ended.
    /// </summary>
    public class PELDAVIKAssignNewSecondaryJob : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.EmployeeCommands.AssignNewSecondaryJob"; } }
        public int ID { get; set; }
        public int EmployeeID { get; set; }
        public int JobID { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
    }
    
    public class PELDAVIKEditSecondaryJob : PELDAVIKAssignNewSecondaryJob
    {
        /// <summary>
        /// The new keyword hides the base __TYPE rather than overriding it. A reference typed as
        /// PELDAVIKAssignNewSecondaryJob therefore reads the assign name, and which name gets
        /// serialized depends on the runtime type seen by the serializer.
        /// </summary>
        public new string __TYPE { get { return "SiteManager.Commands.EmployeeCommands.EditSecondaryJob"; } }
    }

    /// <summary>
    /// Request model to save employee availability V2
    /// </summary>
    [Customer(CustomerType.Private)]
    [RestRoute("data/sitemgr/api/vbeta1/EmployeeAvailability?siteId={siteID}", "POST")]
    public class PELDAVIKSaveEmployeeAvailabilityRequestV20182 : SiteMgrRequestBody
    {
        /// <summary>
        /// siteID fills the {siteID} placeholder in the route's query string, so its name must
        /// match that placeholder.
        /// </summary>
        public int siteID { get; set; }
        public int ID { get; set; }
        public int NumberOfWeeks { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? CycleBaseDate { get; set; }
        /// <summary>
        /// JobList and Status are plain strings, not lists or enums.
        /// </summary>
        public string JobList { get; set; }
        public string Status { get; set; }
        public int EmployeeID { get; set; }
        public List<EmployeeAvailabilityRangeResource> EmployeeAvailabilityRange { get; set; }
        public List<PELDAVIKEmployeeScheduleFixedShiftCycleDay> FixedShifts { get; set; }
    }

    public class EmployeeAvailabilityRangeResource
    {
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        /// <summary>
        /// DayOfWeek and WeekNumber are plain ints. WeekNumber picks the week within the
        /// NumberOfWeeks cycle, and the StartTime and EndTime spans are times of day.
        /// </summary>
        public int DayOfWeek { get; set; }
        public int WeekNumber { get; set; }
        public string AvailabilityType { get; set; }
        /// <summary>
        /// JobID is a string in this resource, while it is an int elsewhere.
        /// </summary>
        public string JobID { get; set; }
    }
}

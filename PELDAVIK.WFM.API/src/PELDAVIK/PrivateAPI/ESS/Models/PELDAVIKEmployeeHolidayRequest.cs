using System;

namespace PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models
{
    /// <summary>
    /// A single time-off request. ID is a long, matching requestID in MyTimeOffRequest, and
    /// StatusCode is a free string.
    /// </summary>
    public class PELDAVIKEmployeeHolidayRequest
    {
        public string StatusCode { get; set; }
        public int EmployeeID { get; set; }
        public DateTime End { get; set; }
        public DateTime Start { get; set; }
        public PELDAVIKTimeOffAudit[] Audits { get; set; }

        public string PayAdjustmentName { get; set; } //pay adjustment name
        /// <summary>
        /// Decides whether Start and End are read as whole days or as part days.
        /// </summary>
        public bool IsTrackedAsWholeDays { get; set; } //time tracked in full or part days
        public int PayAdjustmentID { get; set; }//pay adjustment id
        public string LastModifiedUserName { get; set; }
        public string Comment { get; set; }
        public long ID { get; set; } //time off id
        public DateTime? LastModifiedTimestamp { get; set; }
    }
}

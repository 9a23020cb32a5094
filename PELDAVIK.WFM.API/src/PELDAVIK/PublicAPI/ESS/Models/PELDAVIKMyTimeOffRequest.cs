/*
 * Carries one time-off request as a flat set of properties plus an Audits array.
 * MyTimeOffCreateRequest derives from it to act as the POST body. The create, cancel and detail
 * responses each wrap one instance, while MyTimeOffRequestsResponse wraps a sequence of them.
 */
using System;
using Consortium.Model.Engine;
using PELDAVIK.WFM.API.Common.RequestBody;

namespace PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS.Models
{
    public class PELDAVIKMyTimeOffRequest : ESSRequestBody
    {
       

        public long MyTimeOffId { get; set; }
        public int EmployeeId { get; set; }
     
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool HalfDayHours { get; set; }
        public RequestStatus StatusCode { get; set; }
        public string LastModifiedUserName { get; set; }
        public bool IsTrackedAsWholeDays { get; set; }
        public bool SubmittedAsWholeDays { get; set; }
        public string Comment { get; set; }
        public int TimeOffTypeId { get; set; }
        public string TimeOffTypeName { get; set; }
        public DateTime LastModifiedTimestamp { get; set; }
        public PELDAVIKTimeOffAudit[] Audits { get; set; }

     
    }
}

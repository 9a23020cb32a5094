/*
 * Availability-request POST that extends PELDAVIKEmployeeCreateAvailabilityRequest rather than a
 * request-body base. It adds only the site ID matching the query placeholder.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("data/ess/api/myavailabilityrequest?siteId={siteId}", "POST")]
    [Customer(CustomerType.General)]
    public  class RaiseRequestAvailability2018 : PELDAVIKEmployeeCreateAvailabilityRequest
    {
        public string siteId { get; set; }

        /// <summary>
        /// Starts AvailabilityRequestRange as an empty list, so callers can add ranges right after
        /// construction without a null check.
        /// </summary>
        public RaiseRequestAvailability2018()
        {
            AvailabilityRequestRange = new List<PELDAVIKAvailabilityRequestRange>();
        }
    }
}

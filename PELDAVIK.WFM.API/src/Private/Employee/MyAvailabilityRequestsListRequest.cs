/*
 * ESS POST to the GetMyAvailabilityRequests service method with a string site ID. The reply wraps
 * a sequence of PELDAVIKEmployeeAvailablilityRequestData items from the shared availability
 * models.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("data/ess/services/Employee.asmx/GetMyAvailabilityRequests", "POST")]
    [Customer(CustomerType.General)]
    public class MyAvailabilityRequestsListRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }

    public class MyAvailabilityRequestsListResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeAvailablilityRequestData>>
    {
    }
}

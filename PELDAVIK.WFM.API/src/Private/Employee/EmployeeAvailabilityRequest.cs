/*
 * Site-manager POST to GetEmployeeAvailabilityByEmployeeID for one employee at one site. The reply
 * wraps a sequence of PELDAVIKEmployeeScheduleRequirementSummary, the same item type as the
 * schedule-requirements reply.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeAvailabilityByEmployeeID", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeAvailabilityRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        public int employeeID { get; set; }
    }

    public class EmployeeAvailabilityResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeScheduleRequirementSummary>>
    {

    }
}

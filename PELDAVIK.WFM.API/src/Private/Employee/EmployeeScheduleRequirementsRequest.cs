/*
 * Site-manager POST to GetScheduleRequirementsByEmployeeID for one employee at one site, both as
 * int IDs. The reply wraps a sequence of PELDAVIKEmployeeScheduleRequirementSummary, the item type
 * the availability list reply also uses.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetScheduleRequirementsByEmployeeID", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeScheduleRequirementsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        public int employeeID { get; set; }
    }

    public class EmployeeScheduleRequirementsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeScheduleRequirementSummary>>
    {

    }
}

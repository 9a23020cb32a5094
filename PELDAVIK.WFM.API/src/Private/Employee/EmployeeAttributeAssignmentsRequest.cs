/*
 * Site-manager POST to GetEmployeeAttributeAssignments for one employee at one site, both given as
 * int IDs. The response wraps a sequence of PELDAVIKAttributeAssignment items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeAttributeAssignments", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeAttributeAssignmentsRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
        public int employeeID { get; set; }
    }

    public class EmployeeAttributeAssignmentsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKAttributeAssignment>>
    {

    }
}

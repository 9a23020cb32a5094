/*
 * Site-manager POST to GetEmployeeAttributesBySite, sending only an int site ID. The response
 * wraps a sequence of PELDAVIKEmployeeAttribute items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeAttributesBySite", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeAttributesBySiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    public class EmployeeAttributesBySiteResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeAttribute>>
    {

    }
}

/*
 * Site-manager POST to GetEmployeeProfileData for one employee at one site as of a lookup
 * timestamp. That DateTime is not nullable, so an unset value stays DateTime.MinValue. The reply
 * wraps PELDAVIKEmployeeProfileData items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeProfileData", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeProfileDataRequest : SiteMgrRequestBody
    {
        public int empID { get; set; }
        public DateTime lookupTimestamp { get; set; }
        public int siteID { get; set; }
    }

    public class EmployeeProfileDataResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeProfileData>>
    {

    }
}

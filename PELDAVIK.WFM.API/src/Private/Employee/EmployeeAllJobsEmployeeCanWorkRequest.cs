/*
 * Site-manager POST to GetAllJobsEmployeeCanWork, sending site and employee as int IDs and the
 * search date as a non-nullable DateTime. The response wraps a sequence of
 * PELDAVIKAvailableJobSummary items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetAllJobsEmployeeCanWork", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeAllJobsEmployeeCanWorkRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        public int employeeID { get; set; }
        public DateTime searchDate { get; set; }
    }

    public class EmployeeAllJobsEmployeeCanWorkResponse : PELDAVIKMessage<IEnumerable<PELDAVIKAvailableJobSummary>>
    {
    }
}

/*
 * Site-manager POST to GetJobsEndingInFuture for one employee from a search date. Here siteId is a
 * string, and its name matches the {siteId} placeholder in the route's query string. The reply
 * wraps PELDAVIKJobRole items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetJobsEndingInFuture?siteId={siteId}", "POST")]
    [Customer(CustomerType.General)]
    public class JobsEndingInFutureRequest : SiteMgrRequestBody
    {
        public string siteId { get; set; }
        public int employeeID { get; set; }
        public DateTime searchDate { get; set; }
    }

    public class JobsEndingInFutureResponse : PELDAVIKMessage<IEnumerable<PELDAVIKJobRole>>
    {

    }
}

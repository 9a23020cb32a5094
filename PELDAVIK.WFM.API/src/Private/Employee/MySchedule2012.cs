/*
 * ESS POST to GetScheduledShiftsForWeek on the TnA service, carrying site and week start as
 * strings. Both request and reply are tagged CYNENIACustomer, and the reply wraps
 * PELDAVIKEmployeeSchedule items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("data/ess/services/TnA.asmx/GetScheduledShiftsForWeek", "POST")]
    [Customer(CustomerType.CYNENIACustomer)]
    public class MySchedule2012Request : ESSRequestBody
    {
        public string siteId { get; set; }
        public string weekStart { get; set; }
    }

    [Customer(CustomerType.CYNENIACustomer)]
    public class MySchedule2012Response : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeSchedule>>
    {
    }
}

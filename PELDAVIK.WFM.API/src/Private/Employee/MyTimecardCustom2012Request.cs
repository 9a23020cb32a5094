/*
 * Inherits id and siteId from MyTimecardRequest but posts to the TnA
 * GetTimecardForCurrentUserCurrentWeek method for CYNENIACustomer. The reply wraps
 * PELDAVIKEmployeeTimecard items.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Serialization;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/ess/services/TnA.asmx/GetTimecardForCurrentUserCurrentWeek", "POST")]
    [Customer(CustomerType.CYNENIACustomer)]
    public class MyTimecardCustom2012Request : MyTimecardRequest
    {
    }

    public class MyTimecardCustom2012Response : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeTimecard>>
    {
    }

}

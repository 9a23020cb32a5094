/*
 * Describes a GET call with no parameters that returns the swap-shift requests awaiting the
 * caller's approval, as SwapShiftPendingApprovalResource items, with nothing to set beyond what
 * ESSRequestBody provides.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.Employee.Models;
using Siesta;

namespace PELDAVIK.WFM.API.Public.Employee
{
    /// <summary>
    /// Pending Approvals Endpoints
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/mySwapShifts/pendingMyApproval", HttpMethods.GET)]
    public class GetPendingApprovalsRequest : ESSRequestBody
    {
    }

    public class GetPendingApprovalsResponse : PELDAVIKMessage<IEnumerable<SwapShiftPendingApprovalResource>>
    {
    }
}

/*
 * Posts to the ESS SwapShift service for the swaps pending approval at a site. The route's
 * {siteId} placeholder matches the siteId property, and the reply is a sequence of
 * PELDAVIKPendingApprovalShiftSwap.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Schedule.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/SwapShift.asmx/GetPendingApprovals?siteId={siteId}", RestRoute.Method.POST)]
    public class GetPendingApprovalsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }
    public class GetPendingApprovalsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKPendingApprovalShiftSwap>> { }
}

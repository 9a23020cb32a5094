/*
 * Posts to the ESS SwapShift service for the number of swap requests pending approval at a site.
 * The reply's payload is a plain int, not a model.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;

using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/SwapShift.asmx/GetPendingApprovalCount?siteId={siteId}", RestRoute.Method.POST)]
    public class GetPendingApprovalCountRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }
    public class GetPendingApprovalCountResponse : PELDAVIKMessage<int> { }
}

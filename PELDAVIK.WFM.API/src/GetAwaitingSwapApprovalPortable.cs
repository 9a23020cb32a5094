/*
 * Posts to the site manager Schedule service for swaps awaiting approval. It names the swap, the
 * swappee's shift, and which side of the swap the caller is on; the reply is a list of
 * PELDAVIKAwaitingSwapApproval.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// The route takes {siteId} from the query string even though the request derives from
    /// SiteMgrRequestBody.
    /// </summary>
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/Schedule.asmx/GetAwaitingSwapApproval?siteId={siteId}", RestRoute.Method.POST)]
    public class GetAwaitingSwapApprovalRequest : SiteMgrRequestBody
    {
        public bool isSwapper { get; set; }
        public int swapID { get; set; }
        public int swappeeShiftID { get; set; }
        public string siteId { get; set; }
    }
	public class GetAwaitingSwapApprovalResponse : PELDAVIKMessage<List<PELDAVIKAwaitingSwapApproval>> {}
}

/*
 * GET request for a site's approvals, with siteId filling the route path, and the matching
 * response type carrying a PELDAVIKApprovalRequestsBody.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace WFM.Core {
	[Customer(CustomerType.Default)]	
	[RestRoute("data/sitemgr/api/vbeta1/Approvals/{siteId}", "GET")]
	public class GetAllApprovalsRequest: SiteMgrRequestBody {

		public string siteId { get; set; }
		public string id { get; set; }
	}
	public class GetAllApprovalsResponse: PELDAVIKMessage<PELDAVIKApprovalRequestsBody> { }
}

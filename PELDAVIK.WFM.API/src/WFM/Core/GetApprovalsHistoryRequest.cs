/*
 * Adds only the route and Customer attribute to the shared approvals-history fields; siteId fills
 * the path.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;
using Siesta;

namespace WFM.Core {
	[Customer(CustomerType.Default)]
	[RestRoute("data/sitemgr/api/vbeta1/ApprovalsHistory/{siteId}", "GET")]
	public class GetApprovalsHistoryRequest: BaseApprovalsHistoryRequest { }
}

/*
 * Same fields as the standard history request but a CustomApprovalsHistory route, marked for the
 * ESS customer type.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;
using Siesta;

namespace WFM.Core {
	[Customer(CustomerType.ESS)]
	[RestRoute("data/sitemgr/api/vbeta1/CustomApprovalsHistory/{siteId}", "GET")]
	public class GetCustomApprovalsHistoryRequest: BaseApprovalsHistoryRequest { }
}

/*
 * Abstract base for approvals-history requests, holding siteId, id and start as strings for the
 * derived routes.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace WFM.Core {
	public abstract class BaseApprovalsHistoryRequest: SiteMgrRequestBody {

		public string siteId { get; set; }
		public string id { get; set; }
		public string start { get; set; }
	}
}

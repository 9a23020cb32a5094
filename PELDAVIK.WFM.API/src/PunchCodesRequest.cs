/*
 * Asks the GetValidValues route for values of a site and group; the route has no placeholders for
 * siteId or groupID.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(CustomerType.Default)]
	[RestRoute("/data/sitemgr/services/Utility.asmx/GetValidValues", "POST")]
	public class PunchCodesRequest : SiteMgrRequestBody
	{
		public int siteId { get; set; }
		public int groupID { get; set; }
	}
}

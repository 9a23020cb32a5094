/*
 * Same POST route as the per-site request, but with no siteId query parameter or property.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(CustomerType.Default)]
	[RestRoute("/data/sitemgr/services/Utility.asmx/ProcessChangeCommands", "POST")]
	public class ProcessChangeCommandsRequest : SiteMgrRequestBody
	{
		public PELDAVIKBaseChangeCommand[] jsChangeCommands { get; set; }
	}
}

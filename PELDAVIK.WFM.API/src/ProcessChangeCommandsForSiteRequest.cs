/*
 * Posts an array of change commands to the site manager's ProcessChangeCommands route, with siteId
 * filling the route's query placeholder.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API {
	[Customer(CustomerType.Default)]
	[RestRoute("/data/sitemgr/services/Utility.asmx/ProcessChangeCommands?siteId={siteId}", "POST")]
    public class ProcessChangeCommandsForSiteRequest : SiteMgrRequestBody
	{
		public int siteId { get; set; }
        public PELDAVIKBaseChangeCommand[] jsChangeCommands { get; set; }
    }
}

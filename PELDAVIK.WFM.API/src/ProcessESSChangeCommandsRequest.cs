/*
 * Posts change commands to the ESS ProcessCommands route as an ESSRequestBody; siteId is a string
 * here, unlike the int in ProcessChangeCommandsForSiteRequest.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API {
	[Customer(CustomerType.Default)]
	[RestRoute("/data/ess/services/Commands.asmx/ProcessCommands?siteId={siteId}", "POST")]
    public class ProcessESSChangeCommandsRequest : ESSRequestBody{ 
        public string siteId { get; set; }
        public PELDAVIKBaseChangeCommand[] jsChangeCommands { get; set; }
    }
}

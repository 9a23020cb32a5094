using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.CustomServices
{
    /// <summary>
    /// The customer's own command service; it takes the custom swap commands and answers as the
    /// standard ProcessCommands does (ProcessESSChangeCommandsReply).
    /// </summary>
    [Customer(CustomerType.Custom)]
    [RestRoute("/data/ess/customservices/Commands.asmx/ProcessCommands?siteId={siteId}", "POST")]
    public class ProcessCustomEssChangeCommandsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public PELDAVIKBaseChangeCommand[] jsChangeCommands { get; set; }
    }
}

/*
 * Pairs a cancel-time-off request with its response. The request posts a site id, which matches
 * the route's {siteId} placeholder, and an array of cancel commands to the same command endpoint
 * the raise request uses. The response wraps a single change-command result.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;
using Siesta;

namespace PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS
{
    [Customer(CustomerType.Private)]
    [RestRoute("data/ess/services/Commands.asmx/ProcessCommands?siteId={siteId}", "POST")]
    public class CancelTimeOffRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public PELDAVIKEmployeeCancelHolidayRequest[] jsChangeCommands { get; set; }
    }

    public class CancelTimeOffResponse : PELDAVIKMessage<PELDAVIKChangeCommandResponse>
    {

    }
}

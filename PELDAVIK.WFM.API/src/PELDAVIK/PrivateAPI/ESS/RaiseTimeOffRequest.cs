/*
 * Pairs a raise-time-off request with its response. The request posts a site id, matching the
 * route's {siteId} placeholder, and an array of raise commands to the same command endpoint the
 * cancel request uses. The response wraps one change-command result.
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
    public class RaiseTimeOffRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public PELDAVIKEmployeeRaiseHolidayRequest[] jsChangeCommands { get; set; }
    }

    public class RaiseTimeOffResponse : PELDAVIKMessage<PELDAVIKChangeCommandResponse>
    {

    }
}

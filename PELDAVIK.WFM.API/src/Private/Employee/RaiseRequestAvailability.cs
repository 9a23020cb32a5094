/*
 * Posts availability changes to the ESS ProcessCommands method as an array of
 * PELDAVIKRequestAvailabilityDetail commands under jsChangeCommands. The siteId also matches the
 * query placeholder. The reply wraps one PELDAVIKChangeCommandResponse.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Serialization;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("data/ess/services/Commands.asmx/ProcessCommands?siteId={siteId}", "POST")]
    [Customer(CustomerType.General)]
    public class RaiseRequestAvailability : ESSRequestBody
    {
        public string siteId { get; set; }
        public PELDAVIKRequestAvailabilityDetail[] jsChangeCommands { get; set; }
    }

    public class RaiseRequestAvailabilityResponse : PELDAVIKMessage<PELDAVIKChangeCommandResponse>
    {
    }
}

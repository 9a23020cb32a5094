/*
 * GET form of the availability-request list on the ESS API, with the string site ID matching the
 * {siteId} query placeholder. No reply type is declared here.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("data/ess/api/myavailabilityrequest?siteId={siteId}", "GET")]
    [Customer(CustomerType.General)]
    public class MyAvailabilityRequestsListRequest2018 : ESSRequestBody
    {
        public string siteId { get; set; }
    }
}

/*
 * Request for upcoming shifts, posted to the ESS TnA service with siteId as its only field beyond
 * those inherited from ESSRequestBody.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Schedule.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/TnA.asmx/GetUpcomingShifts", RestRoute.Method.POST)]
    public class UpcomingShiftsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }
}

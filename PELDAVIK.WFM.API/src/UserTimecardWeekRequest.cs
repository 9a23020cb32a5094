/*
 * Request for the current week's timecard, posted to the ESS TnA service. It sends no date field,
 * only siteId, so the week is not set by the caller.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/TnA.asmx/GetTimecardForCurrentUserCurrentWeek", RestRoute.Method.POST)]
    public class UserTimecardWeekRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }
}

/*
 * Describes a GET to the ESS MyTimecardPaySummary route, carrying a search date and a site ID,
 * both as plain strings.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Employee
{
    [RestRoute("/data/ess/api/MyTimecardPaySummary", "GET")]
    [Customer(CustomerType.General)]
    public class MyTimecardPaySummaryRequest : ESSRequestBody
    {
        public string searchDate { get; set; }
        public string siteId { get; set; }
    }
}

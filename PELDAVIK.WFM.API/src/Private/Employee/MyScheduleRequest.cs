/*
 * ESS GET for one schedule, with id matching the {id} route segment, plus a site ID.
 * MyCustomScheduleRequest inherits both fields.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Serialization;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/ess/api/MySchedule/{id}", "GET")]
    [Customer(CustomerType.General)]
    public class MyScheduleRequest : ESSRequestBody
    {
        public string id { get; set; }
        public string siteId { get; set; }
    }
}

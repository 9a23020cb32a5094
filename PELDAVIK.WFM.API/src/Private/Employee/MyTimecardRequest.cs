/*
 * ESS GET for a timecard, with id matching the {id} route segment, plus a site ID.
 * MyTimecardCustom2012Request reuses both fields.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/ess/api/MyTimecard/{id}", "GET")]
    [Customer(CustomerType.General)]
    public class MyTimecardRequest : ESSRequestBody
    {
        public string id { get; set; }
        public string siteId { get; set; }
    }
}

/*
 * Reuses the id and siteId of MyScheduleRequest but targets the MyCustomSchedule GET route for
 * Custom customers.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/ess/api/MyCustomSchedule/{id}", "GET")]
    [Customer(CustomerType.Custom)]
    public class MyCustomScheduleRequest : MyScheduleRequest
    {
    }
}

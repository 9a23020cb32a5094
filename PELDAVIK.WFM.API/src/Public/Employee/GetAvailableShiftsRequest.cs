/*
 * Describes a GET call listing the shifts that could be swapped for the caller's shift, named by
 * the string shiftId in the route, and returns a collection of SwappableShiftResource.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.Employee.Models;
using Siesta;

namespace PELDAVIK.WFM.API.Public.Employee
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/mySchedule/{shiftId}/availableSwapShifts", HttpMethods.GET)]
    public class GetAvailableShiftsRequest : ESSRequestBody
    {
        public string shiftId { get; set; }
    }

    public class GetAvailableShiftsResponse : PELDAVIKMessage<IEnumerable<SwappableShiftResource>>
    {
    }
}

/*
 * Describes a DELETE call that removes one of the caller's swap-shift requests by the integer
 * swapRequestId in the route; the response carries a collection of SwapShiftRequestResource rather
 * than nothing.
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
    [RestRoute("data/wfmess/api/v1-beta1/mySwapShifts/{swapRequestId}", HttpMethods.DELETE)]
    public class DeleteSwapShiftRequest : ESSRequestBody
    {
        public int swapRequestId { get; set; }
    }

    public class DeleteSwapShiftResponse : PELDAVIKMessage<IEnumerable<SwapShiftRequestResource>>
    {
    }
}

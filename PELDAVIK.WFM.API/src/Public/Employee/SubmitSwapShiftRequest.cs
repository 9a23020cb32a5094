/*
 * Describes a POST call that offers the caller's shift, swapperScheduledShiftId, for one or more
 * other shifts listed in requestedScheduledShiftIds; the response returns the resulting
 * SwapShiftRequestResource items.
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
    [RestRoute("data/wfmess/api/v1-beta1/mySwapShifts", HttpMethods.POST)]
    public class SubmitSwapShiftRequest : ESSRequestBody
    {
        public int swapperScheduledShiftId { get; set; }

        public int[] requestedScheduledShiftIds { get; set; }
    }

    public class SubmitSwapShiftResponse : PELDAVIKMessage<IEnumerable<SwapShiftRequestResource>>
    {
    }
}

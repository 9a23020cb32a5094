/*
 * Describes a GET call with no parameters that returns the swap-shift requests the caller has
 * made, as SwapShiftRequestResource items, the same model the submit and delete calls return.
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
    [RestRoute("data/wfmess/api/v1-beta1/mySwapShifts/requestedByMe", HttpMethods.GET)]
    public class GetRequestedByMeRequest : ESSRequestBody
    {
    }

    public class GetRequestedByMeResponse : PELDAVIKMessage<IEnumerable<SwapShiftRequestResource>>
    {
    }
}

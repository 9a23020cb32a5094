/*
 * Asks the ESS SwapShift service for shifts that could be swapped with the shift named by
 * myShiftID. The DEFAULT request and the JalvaviaCustom subclass carry the same fields and differ
 * only in route; the custom one goes to customservices. Both get back a sequence of
 * PELDAVIKAvailableSwapShiftDetail.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Schedule.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/SwapShift.asmx/GetAvailableShifts?siteId={siteId}", RestRoute.Method.POST)]
    public class GetAvailableShiftsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public string myShiftID { get; set; }
    }

    /// <summary>
    /// Inherits siteId and myShiftID, so callers fill it exactly as they fill the default request.
    /// </summary>
    [CustomerAttribute(CustomerType.JalvaviaCustom)]
    [RestRoute("/data/ess/customservices/SwapShift.asmx/GetAvailableShifts?siteId={siteId}", RestRoute.Method.POST)]
    public class GetAvailableShiftsCustomJalvaviaRequest : GetAvailableShiftsRequest {}

    public class GetAvailableShiftsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKAvailableSwapShiftDetail>> {}
}

/*
 * Lists available unfilled shifts with a GET to the ESS AvailableUnfilledShifts API, or to the
 * CustomAvailableUnfilledShifts route for the JalvaviaCustom customer type. The custom request
 * changes only the route. Each returned shift has a string ShiftID, the same type as
 * AcceptUnfilledShiftRequest's shiftId.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/AvailableUnfilledShifts", RestRoute.Method.GET)]
    public class GetAvailableUnfilledShiftsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public string selectedWeekDay { get; set; }
    }

    [CustomerAttribute(CustomerType.JalvaviaCustom)]
    [RestRoute("/data/ess/api/CustomAvailableUnfilledShifts", RestRoute.Method.GET)]
    public class CustomGetAvailableUnfilledShiftsRequest : GetAvailableUnfilledShiftsRequest {}

    public class GetAvailableUnfilledShiftsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKAvailableUnfilledShift>> { }
}

/*
 * Request and response types for accepting an unfilled shift with a PUT. The route's {shiftId} and
 * {siteId} placeholders match the properties of the same names, and the reply wraps one
 * PELDAVIKAvailableUnfilledShift.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/AvailableUnfilledShifts/{shiftId}?siteId={siteId}", RestRoute.Method.PUT)]
    public class AcceptUnfilledShiftRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public string shiftId { get; set; }
    }

	public class AcceptUnfilledShiftResponse : PELDAVIKMessage<PELDAVIKAvailableUnfilledShift> { }
}

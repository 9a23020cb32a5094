/*
 * Binds a PUT that claims one open shift, and PickupAvailableShiftResponse returns the claimed
 * shift as a PELDAVIKMyAvailableShift.
 */
using Siesta;
using Newtonsoft.Json;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Public.MyAvailableShifts.Models;

namespace PELDAVIK.WFM.API.Public.MyAvailableShifts
{
    /// <summary>
    /// Resource representing the pickup shift request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"/data/wfmess/api/v1-beta1/myAvailableShifts/{shiftId}/claim", "PUT")]
    public class PickupAvailableShiftRequest : ESSRequestBody
    {
        /// <summary>
        /// This is a string, matching the {shiftId} route placeholder by name and the string
        /// ShiftId of the shift model.
        /// </summary>
        public string shiftId { get; set; }
    }
}

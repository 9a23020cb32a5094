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
    /// Resource representing the pickup shift response
    /// </summary>
    public class PickupAvailableShiftResponse : PELDAVIKMessage<PELDAVIKMyAvailableShift>
    {

    }
}

using System.Collections.Generic;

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
    /// Resource representing the Get my available shifts response
    /// </summary>
    public class GetMyAvailableShiftsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKMyAvailableShift>>
    {

    }
}

using System.Collections.Generic;

using Siesta;
using Newtonsoft.Json;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Public.TimeOff.Models;

namespace PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS
{
    /// <summary>
    /// Resource representing the my time off types/AdjustmentCategory response
    /// </summary>
    public class MyTimeOffTypesResponse : PELDAVIKMessage<IEnumerable<PELDAVIKTimeOffTypeResource>>
    {

    } 
}

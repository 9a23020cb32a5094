using Siesta;
using Newtonsoft.Json;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS.Models;

namespace PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS
{
    /// <summary>
    /// Resource representing time off request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"data/wfmess/api/v1-beta1/myTimeOff", "POST")]
    public class MyTimeOffCreateRequest : PELDAVIKMyTimeOffRequest
    {
    }
}

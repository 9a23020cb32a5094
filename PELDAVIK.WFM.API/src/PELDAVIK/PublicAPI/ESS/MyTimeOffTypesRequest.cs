/*
 * Binds a GET for the caller's time-off types. The route template has no placeholders or query
 * string, and MyTimeOffTypesResponse returns the types as PELDAVIKTimeOffTypeResource items, each
 * holding one adjustment category.
 */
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
    [RestRoute(@"data/wfmess/api/v1-beta1/myTimeOffTypes", "GET")]
    public class MyTimeOffTypesRequest : ESSRequestBody
    {
        public int myTimeOffId { get; set; }
    }
}

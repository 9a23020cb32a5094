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
    [RestRoute(@"data/wfmess/api/v1-beta1/myTimeOff/upcoming", "GET")]
    public class MyTimeOffUpcomingRequest : ESSRequestBody
    {        
    }

    /// <summary>
    /// Resource representing time off request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"data/wfmess/api/v1-beta1/myTimeOff/past30Days", "GET")]
    public class MyTimeOffPast30DaysRequest : ESSRequestBody
    {

    }

    /// <summary>
    /// Resource representing the time off request detail request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"data/wfmess/api/v1-beta1/myTimeOff/{myTimeOffId}", "GET")]
    public class MyTimeOffRequestDetailRequest : ESSRequestBody
    {
        /// <summary>
        /// Fills {myTimeOffId} in the route. Keep the property name identical to the placeholder.
        /// </summary>
        public int myTimeOffId { get; set; }
    }
}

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
    /// Resource representing the Get my available shifts request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"/data/wfmess/api/v1-beta1/myAvailableShifts/{calendarDate}", "GET")]
    public class GetMyAvailableShiftsRequest : ESSRequestBody
    {
        /// <summary>
        /// CalendarDate to request available shifts
        /// </summary>
        public string calendarDate { get; set; }
    }
}

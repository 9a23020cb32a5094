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
    /// Resource representing the my time off accruals request
    /// </summary>
    [Customer(CustomerType.Group)]
    [RestRoute(@"data/wfmess/api/v1-beta1/myAccruals?calendarDate={calendarDate}", "GET")]
    public class MyAccrualsTimeOffRequest : ESSRequestBody
    {
        /// <summary>
        /// The Calendar Date of the TimeOffRequest in string format ("2016-01-01").
        /// </summary>
        public string calendarDate { get; set; }
    }
}

/*
 * Describes a PUT call that updates a swap-shift request, building its body from a wrapped
 * SwapShiftRequestResource through read-only lowercase properties.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.Employee.Models;
using Newtonsoft.Json;
using Siesta;

namespace PELDAVIK.WFM.API.Public.Employee
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/mySwapShifts/{swapRequestId}", HttpMethods.PUT)]
    public class UpdateSwapShiftRequest : ESSRequestBody
    {
        /// <summary>
        /// JsonIgnore keeps the wrapped object out of Newtonsoft output, leaving only the four
        /// getters below. It must be set before they are read, since each getter dereferences it.
        /// requestStatus sends the enum name, such as "Canceled", not the letter from
        /// GetRequestStatusCode.
        /// </summary>
        [JsonIgnore]
        public SwapShiftRequestResource SwapShiftResource { get; set; }

        public string swapRequestId
        {
            get { return SwapShiftResource.SwapRequestId; }
        }

        public string swapperScheduledShiftId
        {
            get { return SwapShiftResource.SwapperScheduledShiftId; }
        }

        public string swappeeScheduledShiftId
        {
            get { return SwapShiftResource.SwappeeScheduledShiftId; }
        }

        public string requestStatus
        {
            get { return SwapShiftResource.RequestStatus.ToString(); }
        }
    }

    public class UpdateSwapShiftResponse : PELDAVIKMessage<SwapShiftRequestResource>
    {
    }
}

/*
 * JSON contract for one shift in a swap, with a helper that turns its string id into an int.
 */
using System;

using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{

    public class SwapShiftResource
    {

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("shiftId")]
        public string ShiftId { get; set; }

        [JsonProperty("shiftStart")]
        public DateTime ShiftStart { get; set; }

        [JsonProperty("shiftEnd")]
        public DateTime ShiftEnd { get; set; }

        [JsonProperty("jobNames")]
        public string JobNames { get; set; }

        [JsonProperty("jobColor")]
        public string JobColor { get; set; }

        [JsonProperty("fixedShift")]
        public bool FixedShift { get; set; }

        public SwapShiftResource()
        {
        }

        /// <summary>
        /// int.TryParse sets i to 0 on failure. So "123" yields 123, while null, "abc" or a value
        /// beyond int range yields 0, which callers cannot tell apart from a real id of "0".
        /// </summary>
        public int TryParseShiftId()
        {
            int i;
            int.TryParse(ShiftId, out i);
            return i;
        }
    }

    public enum SwapShiftRequestStatus
    {
        AwaitingManager,
        RecipientDenied,
        SwapPending,
        ManagerApproved,
        ManagerDenied,
        SenderCanceled,
        Canceled
    }
}

/*
 * JSON contract for a shift swap awaiting approval: the week it falls in and the two shifts
 * involved, one lost and one gained, each a SwapShiftResource.
 */
using System;

using Newtonsoft.Json;


namespace PELDAVIK.WFM.API.Public.Employee.Models
{

    public class SwapShiftPendingApprovalResource
    {
        [JsonProperty("swapId")]
        public int SwapId { get; set; }


        [JsonProperty("swapperName")]
        public string SwapperName { get; set; }

        /// <summary>
        /// The JSON key names the swapper while the property names the swappee, and clients see
        /// only the key.
        /// </summary>
        [JsonProperty("swapperNetWeeklyHoursDelta")]
        public double SwappeeNetWeeklyHoursDelta { get; set; }       

        [JsonProperty("swappeeStatusCode")]
        public string SwappeeStatusCode { get; set; }

        [JsonProperty("startOfWeek")]
        public DateTime StartOfWeek { get; set; }

        [JsonProperty("lostShift")]
        public SwapShiftResource LostShift { get; set; }

        [JsonProperty("gainedShift")]
        public SwapShiftResource GainedShift { get; set; }


        public SwapShiftPendingApprovalResource()
        {
        }
    }

    /// <summary>
    /// With no string converter, Json.NET writes these as numbers: Losing 0, Gaining 1, Normal 2.
    /// </summary>
    public enum ShiftTypeStatus
    {
        Losing,
        Gaining,
        Normal
    }
}

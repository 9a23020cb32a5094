/*
 * Models one swap-shift request as read from JSON, with camelCase names mapped by JsonProperty. It
 * adds helpers that turn its string ids into ints and its status into a one-letter code.
 */
using Newtonsoft.Json;
using System;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{
    public class SwapShiftRequestResource
    {
        [JsonProperty("swapRequestId")]
        public string SwapRequestId { get; set; }

        [JsonProperty("swapperScheduledShiftId")]
        public string SwapperScheduledShiftId { get; set; }

        [JsonProperty("swappeeScheduledShiftId")]
        public string SwappeeScheduledShiftId { get; set; }

        [JsonProperty("swappeeName")]
        public string SwappeeName { get; set; }

        [JsonProperty("swapperNetWeeklyHoursDelta")]
        public double SwapperNetWeeklyHoursDelta { get; set; }

        [JsonProperty("startOfWeek")]
        public DateTime? StartOfWeek { get; set; }

        [JsonProperty("requestStatus")]
        public SwapShiftRequestStatus RequestStatus { get; set; }

        [JsonProperty("lostShift")]
        public SwapShiftResource LostShift { get; set; }

        [JsonProperty("gainedShift")]
        public SwapShiftResource GainedShift { get; set; }

        /// <summary>
        /// Returns 0 when SwapRequestId is null, empty or not a whole number, so a result of 0
        /// cannot be told apart from a real id of 0; the two sibling methods below work the same
        /// way.
        /// </summary>
        public int TryParseSwapRequestId()
        {
            int.TryParse(SwapRequestId, out var result);

            return result;
        }

        public int TryParseSwapperScheduledShiftId()
        {
            int.TryParse(SwapperScheduledShiftId, out var result);

            return result;
        }

        public int TryParseSwappeeScheduledShiftId()
        {
            int.TryParse(SwappeeScheduledShiftId, out var result);

            return result;
        }

        /// <summary>
        /// Maps each named status to a single letter: ManagerApproved gives "a" and SwapPending
        /// gives "r". Any value outside the seven listed cases, including an undefined integer cast
        /// to the enum, returns an empty string.
        /// </summary>
        public string GetRequestStatusCode()
        {
            switch (RequestStatus)
            {
                case SwapShiftRequestStatus.AwaitingManager:
                    return "y";

                case SwapShiftRequestStatus.Canceled:
                    return "x";

                case SwapShiftRequestStatus.ManagerApproved:
                    return "a";

                case SwapShiftRequestStatus.ManagerDenied:
                    return "d";

                case SwapShiftRequestStatus.RecipientDenied:
                    return "n";

                case SwapShiftRequestStatus.SenderCanceled:
                    return "c";

                case SwapShiftRequestStatus.SwapPending:
                    return "r";

                default:
                    return string.Empty;
            }
        }
    }
}

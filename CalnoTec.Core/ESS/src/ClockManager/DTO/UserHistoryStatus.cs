using System;
using Newtonsoft.Json;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class UserHistoryStatus

    {
        public string Status;
#if ANDROID
        [JsonProperty("StatusUpdateTime")]
#endif
        public DateTime? StatusUpdateTime;
		public string SourceClockSerialNumber;
		public string JobId;

        [JsonIgnore]
        public ClockFunction State {
            get 
            {
                return ClockFunctionHelper.getFunction(Status);
            }
        }

		[JsonIgnore]
        public UserHistoryStatusState ProcessingState { get; set; }
    }
}

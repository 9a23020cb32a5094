/*
 * Flat settings object for one clock: interval and timeout values, time-zone fields, request flags
 * and ESS switches, plus the nested EssSettings and Details objects. Several values appear more
 * than once: IdleMessage, KeyPrompt, BusinessUnitId and the request flags also exist on
 * ClockDetails, and the Ess* and TimeOff* flags also exist on ClockESSSettings. Nothing here keeps
 * those copies in step, so code that reads one must know which copy its source fills.
 */
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Contains the individual clock settings for a clock, part of the ClockDetails type.
    /// </summary>
    public class ClockSettings
    {
		public int ConfigurationInterval { get; set; }
		public int UserUpdateInterval { get; set; }
		public int StatusUpdateInterval { get; set; }
		public int HealthCheckInterval { get; set; }
		public int LogSendInterval { get; set; }
		public int HealthLogSendInterval { get; set; }
		public int LongerScreenTimeout { get; set; }
        public int ScreenTimeoutDuration { get; set; }
		public int ShorterScreenTimeout { get; set; }
		public int LogLevel { get; set; }
		public int WfmStartOfWeek {get; set;}
		public ClockESSSettings EssSettings { get; set; }
		public string IdleMessage { get; set; }
		public string KeyPrompt { get; set; }
		public string BusinessUnitId { get; set; }
		public int UnpairedPunchThreshold { get; set; }
		public int UtcOffset { get; set; }
		public string TimeZoneName { get; set; }
		public string CLDRTimeZoneId { get; set; }
		/// <summary>
		/// An array, so one setting can carry several zone ids; null unless assigned.
		/// </summary>
		public string[] OlsonTimeZoneIds { get; set; }
		public int UserPagingTake { get; set; }
        public string TimeFormat { get; set; }
        public bool FactoryReset {get; set;}
        public bool ResetRequested {get; set;}
		public bool RebootRequested {get; set;}
		public bool AutoUpdate {get; set;}
		public bool DataDumpRequested {get; set;}
		public bool PreRelease {get; set;}
		public int EssNumberOfWeeksToSynchroniseFuture { get; set; }
		public int EssNumberOfWeeksToSynchronisePast { get; set; }
		public bool EssEnabled { get; set; }
		public bool TimeOffEnabled { get; set; }
		public bool TimeOffWriteEnabled { get; set; }
		public bool TimeOffPunchesEnabled { get; set; }

        public ClockDetails Details { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Contains more information on the clock such as serial number, MAC address, model.
    /// </summary>
    public class ClockDetails
    {
        /// <summary>
        /// Internal identifier for the clock.
        /// </summary>
		public string Id { get; set; }
        /// <summary>
        /// Serial number of the clock (must match exactly as user defined on the server).
        /// </summary>
		public string SN { get; set; }
        /// <summary>
        /// MAC (hardware) address of the device.
        /// </summary>
		public string MAC { get; set; }
		/// <summary>
		/// Values below duplicate fields in ClockSettings.
		/// </summary>
		public string IdleMessage { get; set; }
		public string KeyPrompt { get; set; }
		public string BusinessUnitId { get; set; }
		public int UnpairedPunchThreshold { get; set; }
		public string UserName { get; set; }
		public string Location { get; set; }
		public ClockModelDto Model { get; set; }
		public bool IsEnabled { get; set; }
		public string Ip { get; set; }
        /// <summary>
        /// Current app version of the clock, used for comparison against other clocks on the server side to decide which clocks are updated.
        /// </summary>
		public string CurrentVersionNumber { get; set; }
		public ClockStatusDto Status { get; set; }
		public DateTime LastConnection { get; set; }
		public DateTime NextConnection { get; set; }
		public DateTime LastSynchronised { get; set; }
		public DateTime LastFullSynchronised { get; set; }
        public bool SynchronisationQueued { get; set; }
		public DateTime LastRebooted { get; set; }
		public bool InitialSynchronisationCompleted { get; set; }
		public bool FactoryReset { get; set; }
		public bool ResetRequested { get; set; }
		public bool RebootRequested { get; set; }
		public bool AutoUpdate { get; set; }
		public bool DataDumpRequested { get; set; }
		public bool PreRelease { get; set; }
        /// <summary>
        /// Timestamps are raw longs that mark how far the clock's logs have been sent.
        /// </summary>
        public long AttendanceLogTimestamp { get; set; }
        public long OperationLogTimestamp { get; set; }
        /// <summary>
        /// These are null when the clock has no fixed coordinates.
        /// </summary>
        public double? Latitude { get; set; }
		public double? Longitude { get; set; }
		/// <summary>
		/// The radius around the coordinates inside which mobile punches count, in units set by the
		/// server.
		/// </summary>
		public double? MobileRadius { get; set; }
		/// <summary>
		/// The list of serial numbers associated with this clock "group". These refer to clocks that are sufficiently
		/// close to be considered in the same location. Each device will capture all users eligible for that clock but separate 
		/// serial numbers, they will arrive at the device with different status lists (as if they were 2 different clocks).
		/// </summary>
		public List<String> VirtualClockSnList { get; set; }
		/// <summary>
		/// The time zone id this clock follows (e.g. UTC, GMT+1:00, WINDOWS-ROMANCE-STANDARD-TIME)
		/// </summary>
		public string TimeZoneId { get; set; }
        /// <summary>
        /// The collection of health information list computed on the clock.
        /// </summary>
        public List<ClockHealthInformationDto> HealthInformation { get; set; }
    }
}

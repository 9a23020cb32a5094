using System;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Health information computed on the clock.
    /// </summary>
	public class ClockHealthInformationDto
    {
        /// <summary>
        /// The display name for this service (removes the .Service at the end of the class name)
        /// </summary>
		public string DisplayName { get; set; }
        /// <summary>
        /// Short descriptive status for this aspect
        /// </summary>
		public string StatusText { get; set; }
        /// <summary>
        /// The health status for this aspect
        /// </summary>
		public HealthStatusDto HealthStatus { get; set; }
        /// <summary>
        /// Depending on the service, this may be the number of errors or number of press of keys per minute
        /// </summary>
		public int? Quantity { get; set; }
        /// <summary>
        /// The Date and Time when this aspect was last computed
        /// </summary>
		public DateTime LastRun { get; set; }
        /// <summary>
        /// The last date used in this computation of health
        /// </summary>
		public DateTime? LastDateOfItem { get; set; }
    }
}

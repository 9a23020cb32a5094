/*
 * Plain property bags holding one clock's ESS switches, week ranges and time-off column toggles;
 * ClockSettings carries an instance through its EssSettings property.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	public class ClockESSSettings
    {
		public bool Enabled { get; set; }
		public int NumberOfWeeksToSynchroniseFuture { get; set; }
		public int NumberOfWeeksToSynchronisePast { get; set; }
		public bool EnterEssUsername { get; set; }
		public bool TimeOffEnabled { get; set; }
		public bool TimeOffWriteEnabled { get; set; }
		public bool TimeOffPunchesEnabled { get; set; }

		/// <summary>
		/// Nested column switches; stays null unless the sender fills it.
		/// </summary>
		public ClockTimeOffColumnConfiguration TimeOffColumnConfiguration { get; set; }
    }

    public class ClockTimeOffColumnConfiguration
    {

        public bool AvailableEnabled { get; set; }
        public bool UsedEnabled { get; set; }
        public bool FutureEnabled { get; set; }
    }
}

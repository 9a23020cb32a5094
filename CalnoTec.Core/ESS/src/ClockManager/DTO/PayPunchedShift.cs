namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Specified details of the punch shift time.
    /// </summary>
    public class PayPunchedShift
    {
        /// <summary>
        /// Net punched hours for the specified job.
        /// </summary>
		public double NetPunchedHours;
        /// <summary>
        /// End time of the shift.
        /// </summary>
		public string End;
        /// <summary>
        /// Start time of the shift.
        /// </summary>
		public string Start;
        /// <summary>
        /// Job details of the punched job.
        /// </summary>
		public JobDetails Job;
    }
}

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// One line of an employee's pay breakdown within a timecard.
    /// </summary>
    public class PaySummary
    {
        /// <summary>
        /// How much someone is payrolled for.
        /// </summary>
		public double OverlapHours;
        /// <summary>
        /// Amount earned.
        /// </summary>
		public double Amount;
		/// <summary>
		/// SortOrder and GroupCode control how lines are arranged, in the server's numbering.
		/// </summary>
		public string CategoryName;
		public string BackPayDateWorked;
		public int GroupCode;
        /// <summary>
        /// Location name/department worked at.
        /// </summary>
		public string WorkedSiteName;
		public int SortOrder;
        /// <summary>
        /// Job name performed.
        /// </summary>
		public string JobName;
		public double Hours;
		public string BackPayPaymentDate;
    }
}

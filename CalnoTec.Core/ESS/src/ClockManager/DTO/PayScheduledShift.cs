namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Specified details of the scheduled shift time.
    /// </summary>
    public class PayScheduledShift
    {
        /// <summary>
        /// Net hours worked in this shift. Net hours is total hours minus the hours taken up on break and mealtime. 
        /// </summary>
		public double NetHours;
        /// <summary>
        /// End time of the specified scheduled shift.
        /// </summary>
		public string End;
        /// <summary>
        /// Start time of the specified scheduled shift.
        /// </summary>
		public string Start;
        /// <summary>
        /// New hours worked in break for this shift.
        /// </summary>
		public double BreakHours;
        /// <summary>
        /// Scheduled shift identifier.
        /// </summary>
		public string ScheduledShiftID;
        /// <summary>
        /// Net hours worked in mealtime for this shift.
        /// </summary>
		public double MealHours;
        /// <summary>
        /// Start date of the labour week.
        /// </summary>
		public string StartOfLaborWeek;
    }
}

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	/// <summary>
	/// Minute windows around scheduled shift start and end. A null value means that window is not
	/// set.
	/// </summary>
	public class PunchRule
    {
		public string PunchRuleId { get; set; }
		public string ScheduleRuleId { get; set; }
		public int? MinutesBetweenBreaks { get; set; } 
		public int? MinimumTimeBeforeMeal { get; set; } 
		public int? MinimumTimeBeforeBreak { get; set; } 
		/// <summary>
		/// Separate flags for in and out turn grace and restrict adjustment on for each direction.
		/// </summary>
		public bool GraceAdjustmentInFlag { get; set; } 
		public bool GraceAdjustmentOutFlag { get; set; } 
		public bool RestrictAdjustmentInFlag { get; set; } 
		public bool RestrictAdjustmentOutFlag { get; set; } 

		public int? GraceInEarly { get; set; } 
		public int? GraceInLate { get; set; } 
		public int? GraceOutEarly { get; set; } 
		public int? GraceOutLate { get; set; } 

		public int? RestrictInEarly { get; set; } 
		public int? RestrictInLate { get; set; } 
		public int? RestrictOutEarly { get; set; } 
		public int? RestrictOutLate { get; set; } 
		/// <summary>
		/// How far from a shift a punch may be and still be matched to it.
		/// </summary>
		public int? PunchThreshold { get; set; } 

        /// <summary>
        /// Lets one manager override accept a punch when no shift is scheduled.
        /// </summary>
        public bool AllowSingleManagerOverrideForUnscheduledShifts { get; set; }

        /// <summary>
        /// Marks whether to perform auto override or not
        /// </summary>
        public bool HasAutoOverridePeriod { get; set; }
        /// <summary>
        /// in These are minutes ahead of the scheduled shift start when a punch becomes automatically accepted
        /// </summary> 
        public int ? AutoOverrideInEarly { get; set; }
        /// <summary>
        /// in These are minutes after the scheduled shift start when a punch becomes automatically accepted
        /// </summary> 
        public int ? AutoOverrideInLate { get; set; }
        /// <summary>
        /// Out These are minutes ahead of the scheduled shift end when a punch becomes automatically accepted
        /// </summary> 
        public int ? AutoOverrideOutEarly { get; set; }
        /// <summary>
        /// out These are minutes after the scheduled shift end when a punch becomes automatically accepted
        /// </summary> 
        public int ? AutoOverrideOutLate { get; set; }
    }
}

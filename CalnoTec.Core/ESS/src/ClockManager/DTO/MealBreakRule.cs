/*
 * Flags and minute allowances for one rule; ClockUser holds two instances of this same shape,
 * MealRule and BreakRule.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	public class MealBreakRule
    {
		public string MealBreakRuleId {get;set;}
		public string BreakTypeCode {get;set;}
		public bool ScheduledFlag {get;set;}
		public bool PunchFlag {get;set;}
		public bool ValidateFlag {get;set;}
		/// <summary>
		/// The minute allowances are plain ints that default to zero when unset, unlike the
		/// nullable minute values in PunchRule.
		/// </summary>
		public int InEarlyMinutesAllowed {get;set;}
		public int InLateMinutesAllowed {get;set;}
		public int OutEarlyMinutesAllowed {get;set;}
		public int OutLateMinutesAllowed {get;set;}
		public bool ForcedDurationFlag {get;set;}
		public int MinimumForcedDuration {get;set;}
		public bool StrictlyEnforceEndTimeFlag {get;set;}
		public bool ValidateLengthFlag {get;set;}
		public bool EnforceAllocationFlag {get;set;}
		public bool DisallowClockOverrideFlag {get;set;}
    }
}

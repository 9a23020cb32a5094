/*
 * Validates a clock-in punch against the user's punch rule. With no rule, the punch is accepted
 * outright. Otherwise, the shifts inside the punch threshold are found, and the most relevant one
 * supplies a default job. The punch is then tried against the grace, restricted and auto-override
 * windows in turn, and each later check runs only if the one before it failed.
 */
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.ClockInOut
{
	public class ClockInRuleValidator : ClockInOutValidator
	{
		public override ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
		{
			var pr = user.PunchRule;
			var shifts = user.Shifts;
			if (pr != null)
			{
				var thresholdFiltered = findShiftsInPunchThreshold(punch, pr, shifts, true);
				result = checkIfAtLeastOneScheduledShiftExists(thresholdFiltered, result, true, ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_OUT));
				if (!result.Success) {
					return result;
				}

				// Throws InvalidOperationException if punch.Time is null; the clock-out validator
				// makes the same call with false.
				var match = UserUtilities.identifyMostRelevantShift(thresholdFiltered, punch.Time.Value, true);

				// Update Job onto Punch if match not null and punch jobId not specified
				if (match != null && punch.JobId == null) {
					punch.JobId = match.JobId;
				}

				// The result returned is the first window check that succeeds, or the failed
				// auto-override check.
				result = checkIfPunchInGracePeriod(punch, pr, match, true, result);
				if (!result.Success)
				{
					result = checkPunchInRestrictedPeriodType(punch, pr, match, true, user.UserId, result);
					if(!result.Success)
					{
						result = checkPunchInAutoOverridePeriodType(punch, pr, match, true, user.UserId, result);
					}
				}

				return result;
			}

			result.Punch.ValidationCode = PunchValidationCode.Accepted;
			result.Success = true;
			return result;
		}
	}
}

/*
 * Validates a clock-out punch with the same grace, restricted and auto-override chain as clock-in,
 * but with the flag false and no job copied from the matched shift. A failed threshold check is
 * recoded as Rejected_NoScheduleFound. Without a punch rule, the punch succeeds but keeps whatever
 * validation code it came in with.
 */
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.ClockInOut
{
    public class ClockOutRuleValidator : ClockInOutValidator
    {
        public override ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
			var pr = user.PunchRule;
			if (pr != null)
			{
				var thresholdFiltered = findShiftsInPunchThreshold(punch, pr, user.Shifts, false);
				result = checkIfAtLeastOneScheduledShiftExists(thresholdFiltered, result, false, ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN));
				if (!result.Success) {
					// Replaces whatever code the shared check set, so this branch reports no
					// schedule found.
					result.Punch.ValidationCode = PunchValidationCode.Rejected_NoScheduleFound;
					return result;
				}

				var match = UserUtilities.identifyMostRelevantShift(thresholdFiltered, punch.Time.Value, false);

				result = checkIfPunchInGracePeriod(punch, pr, match, false, result);
				if (!result.Success)
				{
					result = checkPunchInRestrictedPeriodType(punch, pr, match, false, user.UserId, result);
					if(!result.Success)
					{
						result = checkPunchInAutoOverridePeriodType(punch, pr, match, false, user.UserId, result);
					}
				}

                return result;                
            }

			result.Success = true;
            return result;
        }
    }
}

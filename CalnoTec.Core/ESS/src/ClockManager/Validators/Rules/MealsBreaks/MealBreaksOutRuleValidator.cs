/*
 * Minimum forced duration check shared by meal-out and break-out validators. The punch must come
 * at least the rule's MinimumForcedDuration minutes after the user's last status update time.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public abstract class MealBreaksOutRuleValidator : MealBreaksInOutRuleValidator
    {
        public ValidationResult checkMinimumForcedDuration(ClockUser user, MealBreakRule mealBreakRule, DateTime punchTime, ValidationResult result)
        {
            // A missing rule, user or status update time, an unset punch time, or
            // ForcedDurationFlag being off all end as Accepted with Success true.
            if (mealBreakRule != null && user != null && user.StatusUpdateTime != null)
            {
                if (punchTime != default(DateTime))
                {
                    if (mealBreakRule.ForcedDurationFlag)
                    {
                        DateTime userUpdateTime = (DateTime)user.StatusUpdateTime;
                        DateTime minimumDurationTime = userUpdateTime.AddMinutes(mealBreakRule.MinimumForcedDuration);

                        if (minimumDurationTime > punchTime)
                        {
                            // Example: status at 12:00, MinimumForcedDuration 30 and a punch at
                            // 12:17:20 leave 12:40, reported as 12 minutes and 40 seconds. The int
                            // cast truncates TotalMinutes.
                            TimeSpan remainingTime = minimumDurationTime - punchTime;

                            result.Success = false;
                            result.Message = string.Format("The minimum break duration of {0} minutes has not yet elapsed. " +
                                    "You may break out in {1} minutes and {2} seconds", mealBreakRule.MinimumForcedDuration,
                                    (int)remainingTime.TotalMinutes, remainingTime.Seconds);
                            // Only manager override is offered; the self-override flag is left as
                            // it was.
                            result.ManagerOverride = true;
                            result.Punch.ValidationCode = PunchValidationCode.Rejected_InvalidDuration;

                            return result;
                        }
                        result.Punch.ValidationCode = PunchValidationCode.Accepted;
                        result.Success = true;
                        return result;
                    }
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    return result;
                }
            }
            result.Success = true;
            result.Punch.ValidationCode = PunchValidationCode.Accepted;

            return result;
        }
    }
}

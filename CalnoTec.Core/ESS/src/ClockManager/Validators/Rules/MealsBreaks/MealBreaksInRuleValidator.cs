/*
 * Checks shared by meal-in and break-in validators that measure the time elapsed since the user's
 * last status update. Both checks pass when the user, the status update time or the rule is
 * missing, and neither sets a validation code.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public abstract class MealBreaksInRuleValidator : MealBreaksInOutRuleValidator
    {
        public ValidationResult checkMinimumTimeBeforeMealBreak(ClockUser user, PunchRule punchRule, DateTime punchTime, bool meal, ValidationResult result)
        {
            if (user != null && (user.StatusUpdateTime != null && punchRule != null))
            {
                int? afterMinutes = meal
                    ? punchRule.MinimumTimeBeforeMeal
                    : punchRule.MinimumTimeBeforeBreak;
                // A null minimum counts as 0. Example: a status update at 12:00 with
                // MinimumTimeBeforeMeal 120 gives 14:00, so a punch at 13:59 fails and 14:00
                // passes.
                DateTime minimumTimeBeforeMealBreakTime = ((DateTime)user.StatusUpdateTime).AddMinutes(afterMinutes.GetValueOrDefault());

                if (minimumTimeBeforeMealBreakTime > punchTime)
                {
                    result.Success = false;
                    result.Message = "The minimum time before meal/break has not yet elapsed.";
                    return result;
                }

                result.Success = true;
                return result;
            }
            result.Success = true;
            return result;
        }
        
        /**
         * User needs to wait the rule's minimum time between meal/breaks after their last status change
         *      before being able to put themselves back on one.
         */
        public ValidationResult checkMinimumTimeBetweenMealBreaks(ClockUser user, PunchRule punchRule, DateTime punchTime, ValidationResult result)
        {
            // An unset punch time (default DateTime) skips the check and succeeds.
            if (punchTime != default(DateTime))
            {
                if (user != null && (user.StatusUpdateTime != null && punchRule != null))
                {
                    DateTime statusUpdateTime = (DateTime)user.StatusUpdateTime;
                    // MinutesBetweenBreaks applies to both meals and breaks, and null counts as 0.
                    DateTime minimumTimeBetweenMealBreaksTime =
                        statusUpdateTime.AddMinutes(punchRule.MinutesBetweenBreaks.GetValueOrDefault());

                    if (minimumTimeBetweenMealBreaksTime > punchTime)
                    {
                        result.Success = false;
                        result.Message = "The minimum time between meal/breaks has not yet elapsed.";
                        return result;
                    }

                    result.Success = true;
                    return result;
                }
            }
            result.Success = true;
            return result;
        }
        
    }
}

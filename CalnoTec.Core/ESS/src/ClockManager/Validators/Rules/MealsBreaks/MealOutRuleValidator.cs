/*
 * Validates a meal-out punch by applying the minimum forced duration from the user's meal rule,
 * measured from the user's last status update time.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public class MealOutRuleValidator : MealBreaksOutRuleValidator
    {
        public override ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // Get the punch time
            DateTime punchTime = (DateTime)punch.Time;

            // Get the user's meal rule
            MealBreakRule rule = user.MealRule;

            result = checkMinimumForcedDuration(user, rule, punchTime, result);

            return result;
        }
    }
}

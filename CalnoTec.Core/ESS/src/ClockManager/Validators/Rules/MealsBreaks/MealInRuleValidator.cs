/*
 * Validates a meal-in punch by checking that the user's meal rule allows punching. It rejects with
 * a looked-up message using state id 7 when the flag is off or no rule is set.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public class MealInRuleValidator : MealBreaksInRuleValidator
    {
        public override ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // Get the punch time
            DateTime punchTime = (DateTime)punch.Time;

            MealBreakRule rule = user.MealRule;
            // The user's State is passed as is for the message lookup, whereas the break-in
            // validator converts Status.
            result = checkPunchFlag(user.State, rule, result);

            return result;
        }

        public ValidationResult checkPunchFlag(ClockFunction state, MealBreakRule rule, ValidationResult result)
        {

            if (rule != null)
            {
                if (rule.PunchFlag)
                {
                    result.Success = true;
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                }
                else
                {
                    result.Success = false;
                    result = calculateResultMessage(state, 7, result);
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NotAllowed;
                }
            }
            else
            {
                // A missing rule gets the same message as a disabled flag, but the not-processed
                // code instead of not-allowed.
                result.Success = false;
                result = calculateResultMessage(state, 7, result);
                result.Punch.ValidationCode = PunchValidationCode.Rejected_MealOrBreakNotProcessed;
            }

            return result;
        }
    }
}

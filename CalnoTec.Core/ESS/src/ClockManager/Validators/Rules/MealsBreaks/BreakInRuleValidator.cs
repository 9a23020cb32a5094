/*
 * Validates a break-in punch by checking that the user's break rule allows punching. It rejects
 * with a looked-up message using state id 4 when the flag is off or no rule is set.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public class BreakInRuleValidator : MealBreaksInRuleValidator
    {
        public override ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // Get the punch time
            DateTime punchTime = (DateTime)punch.Time;

            MealBreakRule rule = user.BreakRule;
            // The user's current Status, not the punch function, is converted to a ClockFunction
            // and used as the state for the message lookup.
            result = checkPunchFlag(ClockFunctionHelper.getFunction(user.Status), rule, result);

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
                    // The message lookup runs before the code is set, so the code lands on the
                    // returned result.
                    result = calculateResultMessage(state, 4, result);
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NotAllowed;
                }
            }
            else
            {
                // A missing rule gets the same message as a disabled flag, but the not-processed
                // code instead of not-allowed.
                result.Success = false;
                result = calculateResultMessage(state, 4, result);
                result.Punch.ValidationCode = PunchValidationCode.Rejected_MealOrBreakNotProcessed;
            }

            return result;
        }
    }
}

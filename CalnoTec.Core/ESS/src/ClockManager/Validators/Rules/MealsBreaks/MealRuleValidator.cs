using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    /// <summary>
    /// Validates clock rules on a meal or break punch, returns a validation result
    /// with the success of the punch, and a message
    /// </summary>
    public class MealRuleValidator : IValidator
    {
        /// <summary>
        /// Accepts only MEAL_IN and MEAL_OUT; any other function or a null punch throws rather than
        /// returning a rejected result.
        /// </summary>
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            if (punch != null && punch.Function != null)
            {
                switch (ClockFunctionHelper.getFunction(punch.Function))
                {
                    case ClockFunction.MEAL_IN:
                        return new MealInRuleValidator().validate(user, punch, result, settings);
                    case ClockFunction.MEAL_OUT:
                        return new MealOutRuleValidator().validate(user, punch, result, settings);
                    default:
                        throw new InvalidOperationException("This validator only supports meal in and meal out functions.");
                }
            }
            // Reached only when punch or its Function is null.
            throw new ArgumentException("Provide valid punch with function.");
        }
    }
}

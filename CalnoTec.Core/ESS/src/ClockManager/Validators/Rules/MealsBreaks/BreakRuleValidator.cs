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
    public class BreakRuleValidator : IValidator
    {
        /// <summary>
        /// Accepts only BREAK_IN and BREAK_OUT; anything else throws.
        /// </summary>
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            if (punch != null && punch.Function != null)
            {
                switch (ClockFunctionHelper.getFunction(punch.Function))
                {
                    case ClockFunction.BREAK_IN:
                        return new BreakInRuleValidator().validate(user, punch, result, settings);
                    case ClockFunction.BREAK_OUT:
                        return new BreakOutRuleValidator().validate(user, punch, result, settings);
                    default:
                        throw new InvalidOperationException("This validator only supports break in and break out functions.");
                }
            }
            // Reached only when punch or its Function is null.
            throw new ArgumentException("Provide valid punch with function.");
        }
    }
}

using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.ClockInOut
{
    /// <summary>
    /// Validates clock rules on a clock in or out punch, returns a validation result
    /// with the success of the punch, and a message
    /// </summary>
    public class ClockInOutRuleValidator : IValidator
    {
        /// <summary>
        /// Accepts only CLOCK_IN and CLOCK_OUT; anything else, or a punch without a function,
        /// throws.
        /// </summary>
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            if (punch != null && punch.Function != null)
            {
                switch (ClockFunctionHelper.getFunction(punch.Function))
                {
                    case ClockFunction.CLOCK_IN:
                        return new ClockInRuleValidator().validate(user, punch, result, settings);
                    case ClockFunction.CLOCK_OUT:
                        return new ClockOutRuleValidator().validate(user, punch, result, settings);
                    default:
                        throw new InvalidOperationException("This validator only supports clock in and clock out functions.");
                }
            } else
            {
                throw new ArgumentException("Provide punch with valid function");
            }
        }
    }
}

/*
 * Routes a punch to the rule validator for its function family: clock, meal, break or job
 * transfer.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators.Rules.ClockInOut;
using CalnoTec.Core.ESS.ClockManager.Validators.Rules.JobTransfer;
using CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules
{
    /// <summary>
    /// Responsible for calling the next validator in the chain
    /// </summary>
    public class RuleValidator : IValidator
    {
        /// <summary>
        /// punch must be non-null, because Function is read without a check. The family validators
        /// then separate in from out themselves.
        /// </summary>
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            switch (ClockFunctionHelper.getFunction(punch.Function))
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.CLOCK_OUT:
                    return new ClockInOutRuleValidator().validate(user, punch, result, settings);
                case ClockFunction.MEAL_IN:
                case ClockFunction.MEAL_OUT:
                    return new MealRuleValidator().validate(user, punch, result, settings);
                case ClockFunction.BREAK_IN:
                case ClockFunction.BREAK_OUT:
                    return new BreakRuleValidator().validate(user, punch, result, settings);
                case ClockFunction.JOB_TRANSFER:
                    return new JobTransferRuleValidator().validate(user, punch, result, settings);
                default:
                    // Any function not listed above throws, with no message.
                    throw new InvalidOperationException();
            }
        }
    }
}

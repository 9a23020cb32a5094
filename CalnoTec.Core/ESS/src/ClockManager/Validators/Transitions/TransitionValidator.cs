using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    /// <summary>
    /// The Transition Validator is responsible for applying the rules defined by the user's shift transactions
    /// (the actions history, and the status of the user (the 'state')
    /// Example: User has clocked in, and this punch would be a second clock in. This punch would be invalid
    /// due to this actions history transition epress.
    /// </summary>
    public class TransitionValidator : IValidator
    {

        // 1. Check to see if the punch meets the user's rule constraints
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // make sure the passed in user has an action history
            if (user != null && user.Status != null && user.History != null && punch != null && punch.Function != null)
            {
                // Only reached when user, Status, History, punch and punch Function are all
                // non-null, so the per-function validators can read them without their own checks.
                result = checkIfTransitionValid(user, punch, result, settings);
            }
            else
            {
                // Any missing piece rejects the punch rather than throwing; result.Punch must
                // still be set, or setMissingDataResult fails.
                result = setMissingDataResult(result);
            }

            return result;
        }

        /// <summary>
        /// Dispatches to one transition validator per clock function; a new function must get a
        /// case here or it reaches the default and throws.
        /// </summary>
        public ValidationResult checkIfTransitionValid(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // Get the clock function of the punch
            ClockFunction function = ClockFunctionHelper.getFunction(punch.Function);

            switch (function)
            {
                case ClockFunction.CLOCK_IN:
                {
                    result = new ClockInTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.CLOCK_OUT:
                {
                    result = new ClockOutTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.MEAL_IN:
                {
                    result = new MealInTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.MEAL_OUT:
                {
                    result = new MealOutTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.BREAK_IN:
                {
                    result = new BreakInTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.BREAK_OUT:
                {
                    result = new BreakOutTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                case ClockFunction.JOB_TRANSFER:
                {
                    result = new JobTransferTransitionValidator().validate(user, punch, result, settings);
                    break;
                }
                default:
                {
                    string functionStr = ClockFunctionHelper.getFunctionString(function);
                    // An unrecognised function is a programming error, not a rejected punch, so it
                    // throws instead of filling the result.
                    throw new InvalidOperationException("Function " + functionStr + " not found, could not validate transition.");
                }
            }

            return result;
        }

        private ValidationResult setMissingDataResult(ValidationResult result)
        {
            result.Success = false;
            result.Message = "Could not validate due to missing data.";
            // Assumes result.Punch is non-null even though the punch argument may have been null.
            result.Punch.ValidationCode = PunchValidationCode.Rejected;

            return result;
        }
    }
}

/*
 * Judges a punch that starts a break against the user's current clock state, then picks the
 * message to show for it. The base validate derives the state from the user's status and calls
 * checkTransitionValid, then calculateResultMessage, on the same ValidationResult. A break may
 * start only from an on-clock state: clocked in, back from a meal or break, or after a job
 * transfer. Being clocked out, already on break or on a meal each gives its own rejection code.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    public class BreakInTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // This switch has no default, so a state not listed keeps whatever code and success
            // flag the result already held; only Message is left for calculateResultMessage.
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    break;
                case ClockFunction.CLOCK_OUT:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NotOnClock;
                    result.Success = false;
                    break;
                case ClockFunction.BREAK_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_CurrentlyOnBreak;
                    result.Success = false;
                    break;
                case ClockFunction.MEAL_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_CurrentlyOnMeal;
                    result.Success = false;
                    break;
            }

            return result;
        }

        public override ValidationResult calculateResultMessage(ClockFunction function, ClockFunction state, ValidationResult result)
        {

            // Create language item for the retrieval of the proper result message from Helper class
            LanguageItem item = null;
            // This string is used only for the clocked-out and on-break/meal cases. The four
            // on-clock states all use the CLOCK_IN string as their key, so they share one message.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // Every case passes 3, so the message differs only by key. For example, state
                    // MEAL_OUT looks up the CLOCK_IN key with 3.
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 3);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 3);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 3);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 3);
                    break;
            }

            // For a state not listed above, item is still null when it is passed here.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

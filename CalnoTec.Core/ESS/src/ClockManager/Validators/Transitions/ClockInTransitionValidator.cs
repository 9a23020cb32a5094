/*
 * Judges a clock-in punch, which is accepted only when the user's current state is CLOCK_OUT, and
 * then chooses a message for the outcome. Every other listed state, including being on a break or
 * meal and after a job transfer, is rejected as already on the clock, so a break or meal counts as
 * still clocked in. The base validate calls checkTransitionValid before calculateResultMessage,
 * and both work on the same ValidationResult.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    public class ClockInTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // No default case, so an unlisted state leaves the result's code and success flag
            // unchanged.
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // These four states together form the on-clock group that the other transition
                    // validators accept as working time.
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_AlreadyOnClock;
                    result.Success = false;
                    break;
                case ClockFunction.CLOCK_OUT:
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    break;
                case ClockFunction.BREAK_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_AlreadyOnClock;
                    result.Success = false;
                    break;
                case ClockFunction.MEAL_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_AlreadyOnClock;
                    result.Success = false;
                    break;
            }

            return result;
        }

        public override ValidationResult calculateResultMessage(ClockFunction function, ClockFunction state, ValidationResult result)
        {

            // Create language item for the retrieval of the proper result message from Helper class
            LanguageItem item = null;
            // The key is this state's string, except for the four on-clock states, which share the
            // CLOCK_IN key.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // Every case passes 1, so only the key varies. For example, state JOB_TRANSFER
                    // looks up (CLOCK_IN string, 1), and state CLOCK_OUT looks up (CLOCK_OUT
                    // string, 1).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 1);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 1);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 1);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 1);
                    break;
            }

            // item is still null here for any state the switch does not list.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

/*
 * Judges a job-transfer punch against the user's current state, then picks the message for it. A
 * transfer is accepted from any on-clock state, including straight after another transfer, so
 * transfers can be chained. A clocked-out user is rejected as not on the clock. A user on a break
 * or meal is rejected with the code for that break or meal. The base validate calls
 * checkTransitionValid and then calculateResultMessage on the same ValidationResult.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.ClockManager.Constants.API;
using CalnoTec.Core.ESS.ClockManager.Constants;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    public class JobTransferTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // There is no default case, so an unlisted state leaves the result's code and success
            // flag unchanged.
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
            // The key is this state's string for the off-clock, break and meal cases, while the
            // on-clock states share the CLOCK_IN key.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // The on-clock and clocked-out cases use 9, and the break and meal cases use
                    // 8. For example, state BREAK_IN gives (BREAK_IN string, 8), while state
                    // CLOCK_OUT gives (CLOCK_OUT string, 9).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 9);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 9);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 8);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 8);
                    break;
            }

            // For a state outside the switch, item is still null when it is passed here.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

/*
 * Judges a punch that starts a meal against the user's current state, then chooses the message for
 * it. A meal may start only from an on-clock state: clocked in, back from a break or meal, or
 * after a job transfer. A clocked-out user is refused as not on the clock. A user already on a
 * break or meal gets the code naming that break or meal, so a meal can't start during a break. The
 * base validate runs checkTransitionValid and then calculateResultMessage on one ValidationResult.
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
    public class MealInTransitionValidator : FunctionTransitionValidator
    {
        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // No default case exists, so an unlisted state leaves the code and success flag as
            // they were.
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
            // The on-clock states share the CLOCK_IN key, and the remaining cases use this state's
            // own string.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // Every case except BREAK_IN uses 6. For example, state MEAL_OUT gives
                    // (CLOCK_IN string, 6), and state BREAK_IN gives (BREAK_IN string, 5).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 6);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 6);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 5);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 6);
                    break;
            }

            // item is still null here for any state the switch does not list.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

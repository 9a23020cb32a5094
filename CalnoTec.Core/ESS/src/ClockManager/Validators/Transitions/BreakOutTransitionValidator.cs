/*
 * Judges a punch that ends a break, accepting it only when the user's current state is BREAK_IN,
 * and then chooses the matching message. The base validate runs checkTransitionValid and then
 * calculateResultMessage on one ValidationResult. Any on-clock state is refused as not being on a
 * meal or break. A clocked-out user is refused as not on the clock, and a user on a meal is
 * refused as currently on a meal. A meal therefore can't be ended through this punch.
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
    public class BreakOutTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // With no default, a state not listed leaves the result's code and success flag as
            // they were.
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NotOnMealOrBreak;
                    result.Success = false;
                    break;
                case ClockFunction.CLOCK_OUT:
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NotOnClock;
                    result.Success = false;
                    break;
                case ClockFunction.BREAK_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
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
            // The message key is this state's string, except for the on-clock states, which share
            // the CLOCK_IN key.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // Number 5 is used for every case except BREAK_IN. For example, state MEAL_IN
                    // gives (MEAL_IN string, 5), while state BREAK_IN gives (BREAK_IN string, 4).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 5);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 5);
                    break;
                case ClockFunction.BREAK_IN:
                    // The accepted case is the only one here that uses 4.
                    item = new LanguageItem(functionString, 4);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 5);
                    break;
            }

            // item reaches here still null for any state outside the switch.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

/*
 * Judges a punch that ends a meal, accepting it only when the user's current state is MEAL_IN, and
 * then picks the message. An on-clock user is refused as not on a meal or break. A clocked-out
 * user is refused as not on the clock. A user on a break is refused as currently on break, so a
 * break can't be ended through this punch. The base validate calls checkTransitionValid and then
 * calculateResultMessage on the same ValidationResult.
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
    public class MealOutTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // With no default, a state outside these cases keeps the result's existing code and
            // success flag.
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
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_CurrentlyOnBreak;
                    result.Success = false;
                    break;
                case ClockFunction.MEAL_IN:
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    break;
            }

            return result;
        }

        public override ValidationResult calculateResultMessage(ClockFunction function, ClockFunction state, ValidationResult result)
        {
            // Create language item for the retrieval of the proper result message from Helper class
            LanguageItem item = null;
            // The four on-clock states share the CLOCK_IN key, and the other cases use this
            // state's own string.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // The on-clock and clocked-out cases use 8, and the break and meal cases use
                    // 7. For example, state MEAL_IN, the accepted case, gives (MEAL_IN string, 7).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 8);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 8);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 7);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 7);
                    break;
            }

            // For a state not listed above, item is still null when it is passed here.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

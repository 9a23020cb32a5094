/*
 * Judges a clock-out punch against the user's current state, then chooses a message for the
 * outcome. It is accepted from any on-clock state: clocked in, back from a break or meal, or after
 * a job transfer. A user who is already clocked out is rejected as not on the clock. A user on a
 * break or meal gets a rejection naming that break or meal, so the break or meal must be ended
 * first. The base validate calls checkTransitionValid and then calculateResultMessage on one
 * ValidationResult.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    /// <summary>
    /// This class is used to compute the state transitions that are valid when a clock out punch is being placed.
    /// Returns a ValidationResult with the result of the test.
    /// </summary>
    public class ClockOutTransitionValidator : FunctionTransitionValidator
    {

        public override ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result)
        {

            // With no default, an unlisted state leaves the existing code and success flag in
            // place.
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
                    // A clock-out in the middle of a break is refused rather than ending the break
                    // implicitly.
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
            // Used for the clocked-out, break and meal cases. The on-clock states share the
            // CLOCK_IN key instead, so they get one message.
            string functionString = ClockFunctionHelper.getFunctionString(state);
            switch (state)
            {
                case ClockFunction.CLOCK_IN:
                case ClockFunction.MEAL_OUT:
                case ClockFunction.BREAK_OUT:
                case ClockFunction.JOB_TRANSFER:
                    // Every case passes 2. For example, state BREAK_OUT gives (CLOCK_IN string,
                    // 2), and state MEAL_IN gives (MEAL_IN string, 2).
                    item = new LanguageItem(ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN), 2);
                    break;
                case ClockFunction.CLOCK_OUT:
                    item = new LanguageItem(functionString, 2);
                    break;
                case ClockFunction.BREAK_IN:
                    item = new LanguageItem(functionString, 2);
                    break;
                case ClockFunction.MEAL_IN:
                    item = new LanguageItem(functionString, 2);
                    break;
            }

            // For a state not listed in the switch, item is still null when it is passed here.
            result = MessageRetriever.retrieveResultMessage(result, item);
            return result;
        }
    }
}

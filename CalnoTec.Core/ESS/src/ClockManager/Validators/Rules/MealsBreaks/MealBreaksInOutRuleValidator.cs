/*
 * Base for meal and break in/out rule validators. It provides the shared message lookup that pairs
 * the user's current state with a rule-specific state id.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.MealsBreaks
{
    public abstract class MealBreaksInOutRuleValidator : IValidator
    {
        public abstract ValidationResult validate(ClockUser user, Punch punch, 
                            ValidationResult result, ClockSettings settings);
        /**
         * Looks up the result message for the user's current state and the given state id
         */
        public ValidationResult calculateResultMessage(ClockFunction state, int stateId, ValidationResult result)
        {
            LanguageItem language = null;
            // An Unknown state skips the lookup and returns the result untouched.
            if (state != ClockFunction.Unknown)
            {
                String stateAsString = CalnoTec.Core.ESS.Models.Clocks.ClockFunctionHelper.getFunctionString(state);
                // Every listed case builds the same item from the state's function string and the
                // given id. Any other state leaves the item null, and it is still passed to the
                // retriever.
                switch (state)
                {
                    case ClockFunction.CLOCK_IN:
                    case ClockFunction.MEAL_OUT:
                    case ClockFunction.BREAK_OUT:
                    case ClockFunction.JOB_TRANSFER:
                        {
                            language = new LanguageItem(ClockFunctionHelper.getFunctionString(state), stateId);
                            break;
                        }
                    case ClockFunction.CLOCK_OUT:
                        {
                            language = new LanguageItem(stateAsString, stateId);
                            break;
                        }
                    case ClockFunction.BREAK_IN:
                        {
                            language = new LanguageItem(stateAsString, stateId);
                            break;
                        }
                    case ClockFunction.MEAL_IN:
                        {
                            language = new LanguageItem(stateAsString, stateId);
                            break;
                        }
                }
                // The retriever's returned result replaces the caller's, so callers must use the
                // returned value.
                result = MessageRetriever.retrieveResultMessage(result, language);
            }
            return result;
        }
    }
}

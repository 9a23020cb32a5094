using Consortium.Client.Core;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators.Override;
using CalnoTec.Core.ESS.ClockManager.Validators.Rules;
using CalnoTec.Core.ESS.ClockManager.Validators.Transitions;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// A punch must be a valid next step from the user's state, then meet the punch rules; a rule
    /// refusal that allows a self override passes when the punch carries the user's own PIN.
    /// </summary>
    [ConsortiumService]
    public class PunchValidatorService : IPunchValidatorService
    {
        public ValidationResult Validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            result = new TransitionValidator().validate(user, punch, result, settings);
            if (!result.Success)
            {
                return result;
            }
            result = new RuleValidator().validate(user, punch, result, settings);
            return result.Success || string.IsNullOrEmpty(punch.OverridePin) ? result : new OverrideValidator().validate(user, punch, result, settings);
        }
    }
}

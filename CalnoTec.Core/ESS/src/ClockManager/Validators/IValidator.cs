/*
 * Contract for one punch check: takes user, punch, clock settings and prior result, and returns a
 * result.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.API;

namespace CalnoTec.Core.ESS.ClockManager.Validators
{
    public interface IValidator
    {
        ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings);
    }
}

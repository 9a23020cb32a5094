/*
 * Service form of the IValidator check, with the same parameters and a PascalCase Validate method.
 */
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators;

namespace CalnoTec.Core.ESS.Services
{
    public interface IPunchValidatorService
    {
        ValidationResult Validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings);
    }
}

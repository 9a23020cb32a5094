/*
 * Authentication contract extended with biometric-specific localised text and an icon lookup.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface IBiometricService : IAuthenticationService
    {
        string LocalisedStringWithBiometricType(string localisedKey);

        string GetBiometricIcon();
    }
}

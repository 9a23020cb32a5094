/*
 * Sign-in modes numbered from 0; Fingerprint is an alias that shares Biometrics' value 0.
 */
namespace CalnoTec.Core.Models
{
    public enum AutoLoginMode : int
    {
        Biometrics,
        PIN,
        Disabled,
        NotSet,
        Fingerprint = Biometrics,
    }
}

/*
 * Carries an authentication error message and a flag to hide the authentication type.
 */
namespace CalnoTec.Core.Models.Authentication
{
    public class AuthenticationErrorResponse
    {
        public string ErrorMessage { get; set; }

        public bool HideAuthenticationType { get; set; }
    }
}

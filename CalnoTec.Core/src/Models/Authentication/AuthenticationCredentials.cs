/*
 * Plain username and password pair with public settable properties.
 */
namespace CalnoTec.Core.Models.Authentication
{
    public class AuthenticationCredentials
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}

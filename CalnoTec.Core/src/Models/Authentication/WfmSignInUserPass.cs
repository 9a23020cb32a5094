/*
 * Sign-in credentials of username, password and PIN. They are handed to the sign-in framework as a
 * dictionary keyed by the static c_ names.
 */
using System.Collections.Generic;

using Consortium.App.Core;

namespace CalnoTec.Core.Models.Authentication
{
    public class WfmSignInUserPass : ISignInCredentials
    {
        public static string c_userName = "username";
        public static string c_passName = "password";
        public static string c_pin = "pin";

        public string Username { get; set; }
        public string Password { get; set; }
        public string Pin { get; set; }

        public bool IsValid()
        {
            // Username and password must be non-blank.
            return (!string.IsNullOrWhiteSpace(Username) &&
                   !string.IsNullOrWhiteSpace(Password) &&
                   !string.IsNullOrWhiteSpace(c_pin));
        }

        public Dictionary<string, string> GetProperties()
        {
            // Each call builds a fresh dictionary with three fixed keys. Null values are stored as
            // they are.
            Dictionary<string, string> properties = new Dictionary<string, string>();

            properties.Add(c_userName, Username);
            properties.Add(c_passName, Password);
            properties.Add(c_pin, Pin);
            return properties;
        }
    }
}

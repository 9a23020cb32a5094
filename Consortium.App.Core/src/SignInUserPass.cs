/*
 * Username and password credentials sent as the properties "username" and "password".
 */
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public class SignInUserPass : ISignInCredentials
	{
		public string Username { get; set; }
		public string Password { get; set; }

		public static string c_userName = "username";
		public static string c_passName = "password";

		public bool IsValid()
		{
			// Both values must be present and not just whitespace.
			return !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password);
		}

		public Dictionary<string, string> GetProperties()
		{
			var data = new Dictionary<string, string>();
			// GetProperties does not check validity, so callers should test IsValid first or null
			// values may be sent.
			data.Add(c_userName, Username);
			data.Add(c_passName, Password);

			return data;
		}
	}
}

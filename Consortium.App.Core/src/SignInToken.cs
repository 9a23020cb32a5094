/*
 * Token credentials, valid when the token is not null, empty or whitespace, sent as a single
 * "token" property.
 */
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public class SignInToken : ISignInCredentials
	{
		public string Token { get; set; }

		/// <summary>
		/// Key under which GetProperties stores the token.
		/// </summary>
		public static string c_tokenName = "token";

		public bool IsValid()
		{
			return !string.IsNullOrWhiteSpace(Token);
		}

		public Dictionary<string, string> GetProperties()
		{
			var data = new Dictionary<string, string>();
			data.Add(c_tokenName, Token);

			return data;
		}
	}
}

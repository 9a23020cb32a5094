/*
 * Sign-in credentials that can validate themselves and give their values as named properties.
 */
using Consortium.Client.Core;
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public interface ISignInCredentials
	{
		bool IsValid();

		Dictionary<string, string> GetProperties();
	}
}

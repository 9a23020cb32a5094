/*
 * Declares sign-in and sign-out events alongside asynchronous sign-in and sign-out methods, with
 * timeOut defaulting to false.
 */
using System;
using System.Threading.Tasks;

namespace Consortium.App.Core
{
	public interface ISessionEventService
	{
		event EventHandler OnSignIn;
		event EventHandler<string> OnSignOut;

		Task<SignInResult> SignIn(ISignInCredentials credentials);

		Task SignOutAsync(bool timeOut = false);
	}
}

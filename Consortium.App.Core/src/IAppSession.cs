/*
 * Defines a session's asynchronous operations: password change and reset, sign in and out,
 * existence checks against a client, and keep-alive. It also defines setup from a client and
 * configuration, and saving, loading and clearing the session in a cache store.
 */
using Siesta;
using Consortium.Client.Core;
using System.Threading.Tasks;

namespace Consortium.App.Core
{
	public interface IAppSession
	{
		Task<ChangePasswordResult> ChangePassword(string oldPassword, string newPassword, string confirmPassword);
		Task<SignInResult> SignIn(ISignInCredentials credentials);
		Task<ResetPasswordResult> ResetPassword(string username);
		Task<bool> CheckExists(ISiestaClient client);
		Task SignOut(bool timeout);
		Task KeepAlive();

		bool InitSession(ISiestaClient client, IConfiguration config);
		bool LoadSession(ICacheStore cache);
		void SaveSession(ICacheStore cache);
		void ClearSession(ICacheStore cache);
	}
}

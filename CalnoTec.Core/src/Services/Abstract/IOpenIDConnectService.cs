/*
 * OpenID Connect sign-in contract: sign in with login, cancel and retry callbacks; store, restore
 * and wipe the Xamarin.Auth account; clear tokens; and receive web page load events.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Auth;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IOpenIDConnectService
    {
        bool CanUseOIDCSignIn();

        Task JDAOIDCSignIn(Func<string, Task> login, Action<string> cancelled, Action retryLogin, Account existingAccount = null);

        Task ClearLoginTokens();

        Task StoreOAuthAccount();

        Task<Account> RestoreOAuthAccount();

        Task WipeOAuthAccount();

        void SetupCustomUserAgent();

        void OnPageLoaded();
        void OnPageLoaded(Uri uri);
        void OnPageLoading(Uri uri);
    }
}

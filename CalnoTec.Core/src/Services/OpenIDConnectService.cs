/*
 * Runs OpenID Connect sign-in. When configuration is complete it first tries to renew tokens with
 * a refresh token from secure storage. Otherwise, or when that fails, it shows the login page
 * through a WFMOAuth2Authenticator. Each sign-in call stores the login, cancel and retry callbacks
 * and the existing-account flag in fields that the authenticator event handlers later read.
 * Accounts live in two secure-storage slots: the configured store ID, and the same ID with ".PIN"
 * appended. Init sets both and runs in the constructor. A successful sign-in ends by passing the
 * rpopentoken value of the decoded access token to the login callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Services.Abstract;
using Consortium.Client.Core;
using Xamarin.Auth;
using Xamarin.Auth.Presenters;
using Consortium.Client.Core.Utility;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Helpers;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class OpenIDConnectService : IOpenIDConnectService
    {
        /// <summary>
        /// Upper bound on the exception text sent as an analytics label; longer messages are cut to
        /// this many characters.
        /// </summary>
        public const int c_max_label_length = 499;
        private static string c_accessTokenKey = "access_token";
        private static string c_refreshTokenKey = "refresh_token";
        private readonly IESSConfigurationService m_essConfig;
        private readonly ILogger m_logger;
        private readonly IMobileDevice m_device;
        private readonly IAnalyticsService m_analyticsService;
        private readonly ISettingsService m_settingsService;
        private readonly IStringService m_localiser;
        private WFMOAuth2Authenticator m_authenticator;
        private Func<string, Task> m_onLogin;
        private Action m_onRetryLogin;
        private Action<string> m_onCancelled;
        /// <summary>
        /// Main account slot, set by Init from the configured store ID.
        /// </summary>
        private string _accountStoreServiceId;
        /// <summary>
        /// PIN account slot, the main ID plus ".PIN". It is written when a login should be kept for
        /// PIN auto-login and is read by RestoreOAuthAccount.
        /// </summary>
        private string _accountPINStoreServiceId;
        private const string c_accountStorePinSuffix = ".PIN";
        /// <summary>
        /// True when the current sign-in was given an existing account; Authenticator_Completed and
        /// ClearRefreshToken read it to choose which slots to write.
        /// </summary>
        private bool m_existingAccount;

        public OpenIDConnectService(IESSConfigurationService essConfig, ILogger logger, IMobileDevice device,IAnalyticsService analyticsService, ISettingsService settingsService, IStringService localiser)
        {
            this.m_essConfig = essConfig;
            this.m_logger = logger;
            this.m_device = device;
            this.m_analyticsService = analyticsService;
            this.m_settingsService = settingsService;
            this.m_localiser = localiser;
            Init();
        }

        public void Init()
        {
            this._accountStoreServiceId = m_essConfig.AccountStoreID;
            this._accountPINStoreServiceId = m_essConfig.AccountStoreID + c_accountStorePinSuffix;
        }

        /// <summary>
        /// True only when an OpenIDConnect section exists and its client ID, secret, auth URL,
        /// redirect URL and access token URL are all non-empty; Scope is not checked.
        /// </summary>
        public bool CanUseOIDCSignIn()
        {
            // make sure OIDC is configured
            if (this.m_essConfig.OpenIDConnect == null) return false;

            // make sure the required properties are set
            if (String.IsNullOrEmpty(this.m_essConfig.OpenIDConnect.ClientID) ||
               String.IsNullOrEmpty(this.m_essConfig.OpenIDConnect.ClientSecret) ||
               String.IsNullOrEmpty(this.m_essConfig.OpenIDConnect.AuthURL) ||
               String.IsNullOrEmpty(this.m_essConfig.OpenIDConnect.RedirectURL) ||
               String.IsNullOrEmpty(this.m_essConfig.OpenIDConnect.AccessTokenURL))
               return false;
            return true;
        }

        /// <summary>
        /// Ends through the login callback, after a token refresh or the interactive page, or
        /// through the cancel callback with an empty string or a localised message. Callbacks
        /// stored here replace those of any earlier call.
        /// </summary>
        public async Task JDAOIDCSignIn(Func<string, Task> login, Action<string> cancelled, Action retryLogin, Account existingAccount = null)
        {
            if (!CanUseOIDCSignIn())
            {
                // An empty string tells the caller sign-in was not possible, without an error
                // message to show.
                cancelled?.Invoke(string.Empty);
                return;
            }

            m_existingAccount = existingAccount != null;
            /*Setting up events*/
            this.m_onLogin = login;
            this.m_onCancelled = cancelled;
            this.m_onRetryLogin = retryLogin;

            this.m_authenticator = new WFMOAuth2Authenticator(this, m_logger, this.m_essConfig, this.m_essConfig.OpenIDConnect.ClientID, this.m_essConfig.OpenIDConnect.ClientSecret,
                this.m_essConfig.OpenIDConnect.Scope, new Uri(this.m_essConfig.OpenIDConnect.AuthURL), new Uri(this.m_essConfig.OpenIDConnect.RedirectURL),
                new Uri(this.m_essConfig.OpenIDConnect.AccessTokenURL), null, this.m_essConfig.OpenIDConnect.UseNativeBrowser)
            {
                ShowErrors = false
            };

            this.SubscribeAuthenticator();

            // With the manual-redirect mode on and no existing account, cookies are kept when the
            // login page opens.
            if (m_essConfig.OpenIDConnect.JalvaviaRedirect && !m_existingAccount)
            {
                m_authenticator.ClearCookiesBeforeLogin = false;
            }

            /*Trying to find a previously signed in account*/
            Dictionary<string, string> queryValues = new Dictionary<string, string>();
            // An account passed in takes precedence over the one in the main slot.
            Account account = existingAccount ?? await GetAccountsForService();
            if (account != null &&
                account.Properties != null &&
                account.Properties.ContainsKey(c_refreshTokenKey))
            {
                // Under the manual-redirect mode the silent refresh is skipped unless an existing
                // account was supplied, so the user goes straight to the login page.
                if (!m_essConfig.OpenIDConnect.JalvaviaRedirect || m_existingAccount)
                {
                    if (AccountHasValidRefreshToken(account))
                    {
                        try
                        {
                            // Builds the OAuth2 refresh_token grant body: refresh token, client
                            // ID, grant type and client secret.
                            queryValues.Add(c_refreshTokenKey, account.Properties[c_refreshTokenKey]);
                            queryValues.Add("client_id", m_essConfig.OpenIDConnect.ClientID);
                            queryValues.Add("grant_type", c_refreshTokenKey);
                            queryValues.Add("client_secret", m_essConfig.OpenIDConnect.ClientSecret);

                            // ConfigureAwait(false) lets the rest run off the UI thread, which is
                            // why the login callback below is sent back through
                            // InvokeOnMainThread.
                            IDictionary<string, string> result = await m_authenticator.RequestAccessTokenAsync(queryValues).ConfigureAwait(false);
                            if (result.ContainsKey(c_accessTokenKey))
                            {
                                // Only tokens present in the reply are replaced; a reply without a
                                // refresh token keeps the stored one.
                                account.Properties[c_accessTokenKey] = result[c_accessTokenKey];
                            }
                            if (result.ContainsKey(c_refreshTokenKey))
                            {
                                account.Properties[c_refreshTokenKey] = result[c_refreshTokenKey];
                            }
                            await SecureStorageAccountStore.SaveAsync(account, _accountStoreServiceId);
                            // The refreshed account is also copied to the PIN slot when no
                            // auto-login mode is chosen yet or the mode is PIN, keeping both slots
                            // in step.
                            if (m_settingsService.AutoLoginMode == AutoLoginMode.NotSet || m_settingsService.AutoLoginMode == AutoLoginMode.PIN)
                            {
                                await SecureStorageAccountStore.SaveAsync(account, _accountPINStoreServiceId);
                            }
                            m_analyticsService.TrackAction("Refresh Token", "Successful");
                            // A reply without an access token does not return here and falls
                            // through to the interactive login below.
                            if (result.ContainsKey(c_accessTokenKey))
                            {
                                var decoded = JWTDecoderHelpers.DecodeJWT(result[c_accessTokenKey]);
                                if (decoded == null)
                                {
                                    m_onCancelled?.Invoke(m_localiser.Get("auth_open_token_jwt_failed_message"));
                                    return;
                                }
                                m_device.InvokeOnMainThread(async () => { await m_onLogin?.Invoke(decoded?.rpopentoken); });
                                return;
                            }
                        }
                        catch (AuthException authEx)
                        {
                            // Cuts the message to at most 499 characters; an 800-character message
                            // becomes its first 499.
                            var truncatedMessage = authEx?.Message?.Substring(0, Math.Min(authEx.Message.Length, c_max_label_length));
                            m_analyticsService.TrackAction("Refresh Token", "Failed", truncatedMessage);
                            m_logger.Debug("[OAUTH2] Auth Exception: {0}", authEx.ToString());
                            AppCenterService.ExceptionHandled(authEx, null);
                            // An auth error blanks the stored refresh token so the next sign-in
                            // does not retry it; other exceptions keep it. Both cases fall through
                            // to the login page.
                            await ClearRefreshToken();
                        }
                        catch (Exception ex)
                        {
                            var message = ex?.Message?.Substring(0, Math.Min(ex.Message.Length, c_max_label_length));
                            m_analyticsService.TrackAction("Refresh Token", "Failed", message);
                            m_logger.Debug("[OAUTH2] AutoLogin Failed Exception: {0}", ex.ToString());
                            AppCenterService.ExceptionHandled(ex, null);
                        }
                    }
                }
            }

            // Web view setup, user agent setup and the presenter all run on the main thread;
            // subclasses supply the first two through the virtual hooks.
            m_device.InvokeOnMainThread(() =>
            {
                SetupNativeWebView();
                SetupCustomUserAgent();
                var ui = new OAuthLoginPresenter();
                ui.Login(this.m_authenticator);
            });
        }

        public virtual void SetupCustomUserAgent() { }

        public virtual void OnPageLoaded() { }

        /// <summary>
        /// The authenticator's OnPageLoaded calls back the parameterless overload, not this one, so
        /// this forwarding does not loop.
        /// </summary>
        public virtual void OnPageLoaded(Uri uri)
        {
            m_authenticator?.OnPageLoaded(uri);
        }
        public virtual void OnPageLoading(Uri uri)
        {
            m_authenticator?.OnPageLoading(uri);
        }

        /// <summary>
        /// Removes the account from the main slot only, leaving the PIN slot to WipeOAuthAccount.
        /// When configuration sets InvalidOIDCToken, a new account holding a fixed refresh-token
        /// literal is then stored.
        /// </summary>
        public async Task ClearLoginTokens()
        {
            var acct = await TryFindingAccount(this._accountStoreServiceId);
            if (acct != null)
            {
                await SecureStorageAccountStore.DeleteAsync(acct, this._accountStoreServiceId);
            }
            if (m_essConfig.InvalidOIDCToken)
            {
                CreateInvalidToken();
            }
        }
        /// <summary>
        /// Unsubscribes first so this authenticator's events reach the handlers at most once per
        /// sign-in.
        /// </summary>
        private async void Authenticator_Completed(object sender, AuthenticatorCompletedEventArgs e)
        {
            UnsubscribeAuthenticator();
            if (!e.IsAuthenticated)
            {
                m_onCancelled?.Invoke(string.Empty);
                return;
            }
            OpenIDConnectAccessToken decoded = null;
            // An account with no access token leaves decoded null, so it is still saved but ends
            // in the opentoken-failed cancel below.
            if (e.Account.Properties.ContainsKey(c_accessTokenKey))
            {
                string accessToken;
                e.Account.Properties.TryGetValue(c_accessTokenKey, out accessToken);
                decoded = JWTDecoderHelpers.DecodeJWT(accessToken);
                if (decoded == null)
                {
                    m_onCancelled?.Invoke(m_localiser.Get("auth_open_token_jwt_failed_message"));
                    return;
                }
            }
            await SecureStorageAccountStore.SaveAsync(e.Account, this._accountStoreServiceId);
            // The PIN slot is written here only when the sign-in began from an existing account.
            if (m_existingAccount)
            {
                await SecureStorageAccountStore.SaveAsync(e.Account, this._accountPINStoreServiceId);
            }

            if (!string.IsNullOrWhiteSpace(decoded?.rpopentoken))
            {
                m_onLogin?.Invoke(decoded.rpopentoken);
            }
            else
            {
                m_onCancelled?.Invoke(m_localiser.Get("auth_opentoken_failed_message"));
            }
        }
        /// <summary>
        /// Reports the error through the cancel callback, using the auth_failed_message text
        /// formatted with the error message and passed through the localiser.
        /// </summary>
        private void Authenticator_Error(object sender, AuthenticatorErrorEventArgs e)
        {
            m_onCancelled?.Invoke(m_localiser.Get(string.Format(m_localiser.Get("auth_failed_message"), e.Message)));
        }

        private void Authenticator_ForceRedirect(object sender, EventArgs e)
        {
            this.m_onRetryLogin?.Invoke();
        }

        /// <summary>
        /// Stores an account under the main slot whose refresh token is a fixed literal, so the
        /// next sign-in takes the refresh path and sends that value.
        /// </summary>
        private async void CreateInvalidToken()
        {
            Dictionary<string, string> queryValues = new Dictionary<string, string>();
            queryValues.Add(c_refreshTokenKey, "garbageRefreshTokensdohafhasidasoidjasoi");
            Account acct = new Account(string.Empty, queryValues);
            await SecureStorageAccountStore.SaveAsync(acct, this._accountStoreServiceId);
        }
        public async Task<Account> GetAccountsForService()
        {
            return await TryFindingAccount(_accountStoreServiceId);
        }

        /// <summary>
        /// Copies the main-slot account into the PIN slot.
        /// </summary>
        public async Task StoreOAuthAccount()
        {
            var acct = await this.GetAccountsForService();
            await SecureStorageAccountStore.SaveAsync(acct, this._accountPINStoreServiceId);
        }
        public async Task<Account> RestoreOAuthAccount()
        {
            return await TryFindingAccount(_accountPINStoreServiceId);
        }
        public async Task WipeOAuthAccount()
        {
            var acct = await TryFindingAccount(this._accountPINStoreServiceId);
            if (acct != null)
            {
                await SecureStorageAccountStore.DeleteAsync(acct, this._accountPINStoreServiceId).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The caller has already checked that the key exists; an empty value counts as no refresh
        /// token.
        /// </summary>
        private bool AccountHasValidRefreshToken(Account account)
        {
            if (account == null) return false;
            if (string.IsNullOrEmpty(account.Properties[c_refreshTokenKey])) return false;
            return true;
        }

        private async Task ClearRefreshToken()
        {
            // The target slot follows m_existingAccount, while the account read always comes from
            // the PIN slot. If none is found, nothing is written.
            string accountStoreServiceId = m_existingAccount ? this._accountPINStoreServiceId : this._accountStoreServiceId;
            Account account = await TryFindingAccount(_accountPINStoreServiceId);
            if (account != null)
            {
                if (account.Properties.ContainsKey(c_refreshTokenKey))
                {
                    account.Properties[c_refreshTokenKey] = string.Empty;
                }
                await SecureStorageAccountStore.SaveAsync(account, accountStoreServiceId);
            }
        }

        public virtual void SetupNativeWebView() { }
        /// <summary>
        /// Protected virtual so subclasses can attach further handlers; Subscribe and Unsubscribe
        /// must stay paired.
        /// </summary>
        protected virtual void SubscribeAuthenticator()
        {
            this.m_authenticator.Completed += Authenticator_Completed;
            this.m_authenticator.Error += Authenticator_Error;
        }
        protected virtual void UnsubscribeAuthenticator()
        {
            this.m_authenticator.Completed -= Authenticator_Completed;
            this.m_authenticator.Error -= Authenticator_Error;
        }

        /// <summary>
        /// Returns the first account stored under the service ID, or null when none exists or the
        /// lookup throws. Errors are logged and reported, not rethrown.
        /// </summary>
        private async Task<Account> TryFindingAccount(string serviceId)
        {
            Account accountToReturn = null;
            try
            {
                // try to find the account
                var accounts = await SecureStorageAccountStore.FindAccountsForServiceAsync(serviceId);
                accountToReturn = accounts.FirstOrDefault();
            }
            catch (Exception e)
            {
                // log and proceed to prompt password
                m_logger.Error(e.ToString());
                AppCenterService.ExceptionHandled(e, null);
            }
            return accountToReturn;
        }

    }
}

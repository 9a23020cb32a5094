/*
 * Decides whether and how a user who has just signed in can sign in automatically later, and
 * checks at later sign-ins whether that is still possible. After a successful sign-in with no mode
 * chosen yet, OnSignInSuccessfulAsync offers biometrics and/or a PIN and runs the chosen
 * authenticator. It then waits on a TaskCompletionSource that the authenticator's success and
 * failure callbacks complete. On success the session is stored as SSO cookies, as an OAuth account
 * plus keychain credentials, or as keychain credentials alone, and the chosen mode is saved in
 * settings. CanSignIn later checks that mode, whether its authenticator is still available and
 * whether the matching stored data exists, while repeated or serious sign-in failures wipe the
 * stored data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class AutoLoginModeService : IAutoLoginModeService
    {
        // Services
        private readonly IAlertBox m_alertBox;
        readonly IBiometricService m_biometricService;
        readonly IPINService m_PINService;
        readonly IStringService m_localiser;
        readonly ISSOCookieStore m_ssoCookieStore;
        readonly ICredentialStoreService m_credentialStoreService;
        readonly IMobileDevice m_device;
        readonly IToastService m_toastService;
        readonly ISettingsService m_settingsService;
        readonly IOpenIDConnectService m_openIDConnectService;
        readonly IAppSpeedRecordingService m_appSpeedRecordingService;
        /// <summary>
        /// Credentials from the sign-in being set up, kept until the authenticator's success
        /// callback stores them; the PIN path writes the entered PIN into them first.
        /// </summary>
        WfmSignInUserPass m_loginCredentials;

        // Task completion source
        TaskCompletionSource<bool> m_taskCompletion;

        const int c_maxFailedSignInAttempts = 3;

        /// <summary>
        /// Counts consecutive failed sign-ins. OnSignInSuccessfulAsync resets it to zero, and
        /// OnSignInFailedAsync wipes stored login data once it reaches c_maxFailedSignInAttempts.
        /// </summary>
        int m_failedSignInAttempts = 0;

        /// <summary>
        /// Selects where sessions are stored and checked. SSO takes precedence over OAuth, and when
        /// both are false the keychain username and password are used.
        /// </summary>
        public bool SSOEnabled { get; set; }

        public bool OAuthEnabled { get; set; }       
        
        public AutoLoginModeService(
            IAlertBox alertbox
            , IBiometricService biometricService
            , IPINService PINService
            , IStringService localiser
            , ISSOCookieStore ssoCookieStore
            , ICredentialStoreService credentialStore
            , IMobileDevice device
            , IToastService toastService
            , ISettingsService settingsService
            , IOpenIDConnectService openIDConnectService
            , IAppSpeedRecordingService appSpeedRecordingService
        )
        {
            m_biometricService = biometricService;
            m_PINService = PINService;
            m_alertBox = alertbox;
            m_localiser = localiser;
            m_ssoCookieStore = ssoCookieStore;
            m_credentialStoreService = credentialStore;
            m_device = device;
            m_toastService = toastService;
            m_settingsService = settingsService;
            m_openIDConnectService = openIDConnectService;
            m_appSpeedRecordingService = appSpeedRecordingService;
        }
        
        /// <summary>
        /// Removes both stored SSO cookies and stored credentials. With alsoClearSettings the mode
        /// goes back to NotSet, so the next successful sign-in prompts again.
        /// </summary>
        public async Task ClearLoginDataAsync(bool alsoClearSettings = false)
        {
            await m_ssoCookieStore.WipeStoredCookiesAsync();
            await m_credentialStoreService.ClearLoginDataAsync();

            if (alsoClearSettings)
                m_settingsService.AutoLoginMode = AutoLoginMode.NotSet;
        }

        public async Task<bool> OnSignInSuccessfulAsync(WfmSignInUserPass loginCredentials)
        {
            m_failedSignInAttempts = 0;

            // Prompts only when no mode has been chosen yet. A user already on Biometrics, PIN or
            // Disabled is not asked again, and the call returns false.
            if(m_settingsService.AutoLoginMode != AutoLoginMode.NotSet)
                return false;            
            
            m_loginCredentials = loginCredentials;

            string alertboxTitle = string.Empty;
            string alertboxMessage = string.Empty;
            List<string> lstOptions = new List<string>();

            // default values don't correspond to any signin option
            int biometricID = -1;
            int PINID = -1;

            // NOT ENABLED ON iOS 10.x 
            // Due to changes in Siesta and the way we store cookies you ran into an issue on iOS 10.11
            // with not being able to access cookies stored in the keystore/ keychain when the phone is locked
            bool minCompatibleiOSVersionRequired = (m_device.Platform == Platform.iOS && SSOEnabled) ? m_device.IsMajorVersionCompatible(11) : true;
            
            var isBiometricServiceAvailable = m_biometricService.IsAvailable() && minCompatibleiOSVersionRequired;
            
            if (isBiometricServiceAvailable)
            {
                lstOptions.Add(m_biometricService.LocalisedStringWithBiometricType("autologin_use_biometrics_option"));
                // Option IDs are 1-based positions in lstOptions. With both authenticators
                // available, biometrics is 1 and PIN is 2; with only PIN available, PIN is 1 and
                // biometricID stays -1.
                biometricID = lstOptions.Count();

                alertboxTitle = m_device.Platform == Platform.Android 
                                ? m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_title_droid")
                                : m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_title");
                
                alertboxMessage = m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_message");
            }

            if (m_PINService.IsAvailable() && minCompatibleiOSVersionRequired)
            {
                lstOptions.Add(m_localiser.Get("autologin_use_PIN_option"));
                PINID = lstOptions.Count();

                // When both options are offered, the combined title and message replace the
                // biometric-only ones set above.
                if (isBiometricServiceAvailable)
                {
                    alertboxTitle = m_device.Platform == Platform.Android 
                                    ? m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_and_PIN_title_droid")
                                    : m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_and_PIN_title");
                    alertboxMessage = m_biometricService.LocalisedStringWithBiometricType("autologin_store_biometrics_and_PIN_message");
                } else
                {
                    alertboxTitle = m_device.Platform == Platform.Android
                                    ? m_localiser.Get("autologin_store_PIN_title_droid")
                                    : m_localiser.Get("autologin_store_PIN_title");
                    alertboxMessage = m_localiser.Get("autologin_store_PIN_message");
                }
            }

            // With nothing to offer, no prompt is shown and the mode stays NotSet.
            if (!lstOptions.Any()) {
                return false;
            }

            m_taskCompletion = new TaskCompletionSource<bool>();

            int result = await m_alertBox.ShowOptionsAsync(alertboxTitle, alertboxMessage
                                                          , lstOptions, m_localiser.Get("autologin_no_thanks_option"));

            // Biometric Authenticate is called without await; its outcome arrives through the
            // callbacks, which complete m_taskCompletion awaited below.
            if (result == biometricID)
            {
                m_biometricService.Authenticate(OnAuthenticateBiometricSuccessAsync, OnAuthenticateFail, OnAuthenticateHelp);
            }

            if (result == PINID)
            {
                await m_PINService.AuthenticateAsync(OnAuthenticatePINSuccessAsync, OnAuthenticateFail, OnAuthenticateHelp);
            }

            // Any other choice, such as the no-thanks option, records Disabled so the prompt is
            // skipped on later sign-ins, and completes the wait with false.
            if (result != PINID && result != biometricID)
            {
                m_settingsService.AutoLoginMode = AutoLoginMode.Disabled;
                m_appSpeedRecordingService.UserSetupLoginMethodDuringLogin = m_settingsService.AutoLoginMode;
                m_taskCompletion.SetResult(false);
            }

            // Waits until a callback or the decline branch completes the source. The bool tells
            // the caller whether an auto-login method was stored.
            var taskResult = await  m_taskCompletion.Task;
            await WaitForKeyboardToDismiss();
            return taskResult;
        }
        
        /// <summary>
        /// Hook that completes immediately here; a subclass can override it to delay the return
        /// from OnSignInSuccessfulAsync.
        /// </summary>
        public virtual Task WaitForKeyboardToDismiss() {
            return Task.FromResult<bool>(true);
        }

        public async Task OnSignInFailedAsync(SignInResult result = null)
        {
            m_failedSignInAttempts++;

            // Example: in mode Biometrics, a third failure with an ordinary reason clears cookies
            // and credentials and resets the mode to NotSet. A mode of Disabled is kept, so setup
            // is still not offered again.
            if (m_failedSignInAttempts >= c_maxFailedSignInAttempts || ShouldForceCredentialWipe(result))
                await ClearLoginDataAsync(m_settingsService.AutoLoginMode != AutoLoginMode.Disabled);
        }

        private bool ShouldForceCredentialWipe(SignInResult result = null)
        {
            bool shouldWipe = false;
            // A null result counts as Success, so in that case only the attempt counter can
            // trigger the wipe.
            var failReason = result?.FailReason ?? SignInResult.Reason.Success;

            switch (failReason)
            {
                case SignInResult.Reason.InvalidInitiationURL:
                case SignInResult.Reason.InvalidCredentialsTooManyAttempts:
                case SignInResult.Reason.IdentityProviderAuthenticationFailed:
                    shouldWipe = true;
                    break;

                default:
                    shouldWipe = false;
                    break;
            }

            return shouldWipe;
        }

        public async Task<bool> CanSignIn()
        {
            // Modes not listed here fall through to the storage checks below.
            switch (m_settingsService.AutoLoginMode)
            {
                case AutoLoginMode.NotSet:
                case AutoLoginMode.Disabled:
                    return false;
                case AutoLoginMode.Biometrics:
                    if (!m_biometricService.IsAvailable())
                        return false;
                    break;
                case AutoLoginMode.PIN:
                    if (!m_PINService.IsAvailable())
                        return false;
                    break;
            }

            // SSO is checked first, then OAuth, then keychain credentials, which need both a
            // non-empty username and a non-empty password.
            if (SSOEnabled)
                return await m_ssoCookieStore.HasCookiesAsync();

            if (OAuthEnabled)
                return await m_openIDConnectService.RestoreOAuthAccount() != null;

            var creds = await m_credentialStoreService.ReadCredentialsFromKeyChainAsync();

            if (creds == null || string.IsNullOrEmpty(creds.Username) || string.IsNullOrEmpty(creds.Password))
                return await Task.FromResult(false);

            return await Task.FromResult(true);
        }

        public async Task<bool> CanSignIn(AutoLoginMode signInMode)
        {
            // Returns true only when the saved mode is exactly the requested one and the general
            // checks pass.
            if (m_settingsService.AutoLoginMode != signInMode)
                return false;

            return await CanSignIn();
        }
        
        async Task OnAuthenticateBiometricSuccessAsync()
        {
            await OnAuthenticateSuccessAsync();
            // The mode is saved only after storage returns, so if a storage call throws, no mode
            // is recorded.
            m_settingsService.AutoLoginMode = AutoLoginMode.Biometrics;
        }

        async Task OnAuthenticatePINSuccessAsync()
        {
            // Copies the PIN entered during setup into the credentials before they are written, so
            // it is stored with them.
            m_loginCredentials.Pin = m_PINService.Pin;
            await OnAuthenticateSuccessAsync();
            m_settingsService.AutoLoginMode = AutoLoginMode.PIN;
        }

        async Task OnAuthenticateSuccessAsync()
        {
            if (SSOEnabled)
                await m_ssoCookieStore.StoreSSOCookiesAsync(m_loginCredentials);
            else if (OAuthEnabled)
            {
                await m_openIDConnectService.StoreOAuthAccount();
                await m_credentialStoreService.WriteCredentialsToKeyChainAsync(m_loginCredentials);
            }
            else
                await m_credentialStoreService.WriteCredentialsToKeyChainAsync(m_loginCredentials);

            // Completion is marshalled to the main thread. TrySetResult and the null check keep a
            // repeated or late callback from throwing.
            m_device.InvokeOnMainThread(() => {
                m_appSpeedRecordingService.UserSetupLoginMethodDuringLogin = m_settingsService.AutoLoginMode;
                m_taskCompletion?.TrySetResult(true);
            });
        }

        /// <summary>
        /// Any authenticator failure completes the wait with false and leaves the saved mode
        /// unchanged.
        /// </summary>
        void OnAuthenticateFail(AuthenticationErrorResponse errorResponse)
        {
            m_device.InvokeOnMainThread(() =>
            {
                m_appSpeedRecordingService.UserSetupLoginMethodDuringLogin = m_settingsService.AutoLoginMode;
                m_taskCompletion?.TrySetResult(false);
            });
            
        }

        void OnAuthenticateHelp(string helpMessage)
        {
        }
    }
}

/*
 * Sets up and checks a 4-digit PIN that guards stored sign-in credentials. AuthenticateAsync asks
 * for a PIN, checks its length, then asks for confirmation; on a match it saves the PIN in Pin and
 * runs the stored success callback. Invalid input loops back through the same dialogs, using the
 * callbacks kept in fields. AttemptLogin later reads the stored credentials, compares their "pin"
 * property case-insensitively with Pin, and reports success, a help message, or failure after five
 * wrong entries. Availability follows the configuration's PIN-login flag.
 */
using System;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using JWT;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class PINAuthenticationService : IPINService, IAuthenticationService
    {
        // Constants
        const int MAXIMUM_PIN_LENGTH = 4;
        const int MAXIMUM_INCORRECT_PIN_ATTEMPTS = 5;

        // Services
        readonly IAlertBox m_alertBox;
        readonly IESSConfigurationService m_essConfigService;
        readonly IStringService _localiser;
        readonly ICredentialStoreService m_credentialStoreService;
        readonly ISettingsService m_settingsService;
        readonly IMobileDevice m_mobileDevice;
        readonly ILogger m_logger;

        // Callback functions
        Func<Task> m_onSuccess;
        /// <summary>
        /// Set by each AuthenticateAsync call and reused by the retry paths, so a retry reports
        /// back to the same caller.
        /// </summary>
        Action<AuthenticationErrorResponse> m_onFail;
        Action<string> m_onHelp;

        // Private variables used to keep track of state for alerting the user
        string firstInput;
        /// <summary>
        /// Wrong entries in AttemptLogin since the last correct PIN or the last successful setup.
        /// </summary>
        int m_incorrectPINAttempts;

        public string Pin { get; set; }

        public PINAuthenticationService(IAlertBox alertBox
            , IESSConfigurationService essConfigService
            , IStringService localiser
            , ICredentialStoreService credentialStoreService
            , ISettingsService settingsService
            , IMobileDevice mobileDevice
            , ILogger logger)
        {
            m_alertBox = alertBox;
            m_essConfigService = essConfigService;
            _localiser = localiser;
            m_credentialStoreService = credentialStoreService;
            m_settingsService = settingsService;
            m_mobileDevice = mobileDevice;
            m_logger = logger;
            m_incorrectPINAttempts = 0;
        }

        public bool SSOEnabled { get; set; }

        /// <summary>
        /// Does nothing unless the saved mode is PIN. A keychain read error is logged and treated
        /// like missing credentials, which reports the retrieval error through onFail.
        /// </summary>
        public async void AttemptLogin(Action<WfmSignInUserPass> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp)
        {
            if (m_settingsService.AutoLoginMode != AutoLoginMode.PIN)
                return;

            WfmSignInUserPass creds = null;

            try
            {
                creds = await m_credentialStoreService.ReadCredentialsFromKeyChainAsync();
            } catch(Exception e) {
                m_logger?.Error($"[AttemptLoggin] Exception details: {e}");
                AppCenterService.ExceptionHandled(e);
            }

            var properties = creds?.GetProperties();

            if (properties == null || !properties.ContainsKey("pin"))
            {
                onFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = _localiser.Get("pin_error_retrieving_pin_details")});
                return;
            }

            // An empty Pin never matches, and the comparison ignores case.
            bool correctPIN = !string.IsNullOrEmpty(Pin) && properties["pin"].ToLower().Equals(Pin.ToLower());

            if (correctPIN)
            {
                onSuccess?.Invoke(creds);
                m_incorrectPINAttempts = 0;
            }
            else
            {
                //increment failed attempts and check if it exceeds MAXIMUM_INCORRECT_PIN_ATTEMPTS
                m_incorrectPINAttempts++;

                // Example: wrong entries one to four each call onHelp; the fifth calls onFail with
                // the wiped message instead.
                if (m_incorrectPINAttempts >= MAXIMUM_INCORRECT_PIN_ATTEMPTS)
                {
                    onFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = _localiser.Get("pin_incorrect_wiped") });
                    return;
                }

                onHelp?.Invoke(_localiser.Get("pin_incorrect_pin"));
            }
        }

        /// <summary>
        /// Unlike IsAvailable, this also requires stored credentials that pass IsValid.
        /// </summary>
        public async Task<bool> CanSignIn()
        {
            if (!m_essConfigService.EnablePinLogin)
                return false;

            WfmSignInUserPass creds = await m_credentialStoreService.ReadCredentialsFromKeyChainAsync();

            if (creds == null || !creds.IsValid())
                return false;

            return true;
        }

        public bool IsAvailable()
        {
            return m_essConfigService.EnablePinLogin;
        }

        public async Task StoreLoginDataWithoutAuthenticatingAsync(WfmSignInUserPass credentials)
        {
            // The mode becomes PIN only when the write reports success.
            bool writeSuccess = await m_credentialStoreService.WriteCredentialsToKeyChainAsync(credentials);
            if (writeSuccess)
                m_settingsService.AutoLoginMode = AutoLoginMode.PIN;
        }

        /// <summary>
        /// Has the user set up a PIN, then stores the credentials behind it.
        /// </summary>
        public Task StoreLoginDataAsync(WfmSignInUserPass credentials)
        {
            // Runs the setup dialogs with no fail or help handlers, so cancelling ends without
            // storing anything.
            return AuthenticateAsync(() => StoreLoginDataWithoutAuthenticatingAsync(credentials), null, null);
        }

        public void Authenticate(Func<Task> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp)
        {
            // Only the async path is supported; this overload always throws.
            throw new NotSupportedException("Please use AuthenticateAsync instead");
        }

        public async Task AuthenticateAsync(Func<Task> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp)
        {
            m_onFail = onFail;
            m_onHelp = onHelp;
            m_onSuccess = onSuccess;

            var result = await m_alertBox.ShowInputAsync(_localiser.Get("enter_pin_title"), _localiser.Get("enter_pin_message"),
                Consortium.Client.Core.KeyboardType.Numerical, string.Empty, _localiser.Get("alertbox_confirm_ok"), _localiser.Get("cancel"),
                MAXIMUM_PIN_LENGTH, true);

            // A result of 0 is treated as cancel and reports an empty error; 1 continues setup;
            // any other value ends with no callback.
            switch (result.Item1)
            {
                case 0:
                    m_onFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = string.Empty});
                    break;
                case 1:
                    await OnPinSetupAlertCompleteAsync(result.Item1, result.Item2);
                    break;
                default:
                    break;
            }
        }

        async Task OnPinSetupAlertCompleteAsync(int option, string input)
        {
            // Kept in a field so the confirmation step and its retries can compare against the
            // first entry.
            firstInput = input;

            if (option == 1)
            {
                // A first entry of the wrong length shows an alert and restarts from the first
                // dialog.
                if (!ValidPinInput(firstInput))
                {
                    await m_alertBox.ShowOKAsync(_localiser.Get("pin_invalid_length_title"), _localiser.Get("pin_invalid_length_message"));
                    await OnPinValidationFailedAsync();
                    return;
                }

                var confirmResult = await m_alertBox.ShowInputAsync(_localiser.Get("confirm_pin_title"), _localiser.Get("confirm_pin_message"),
                    Consortium.Client.Core.KeyboardType.Numerical, string.Empty, _localiser.Get("alertbox_confirm_ok"), _localiser.Get("cancel"),
                    MAXIMUM_PIN_LENGTH, true);

                m_mobileDevice.HideKeyboard();

                await OnPinConfirmAlertCompleteAsync(confirmResult.Item1, confirmResult.Item2);
            }
            else
                m_onFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = string.Empty});
        }

        async Task OnPinConfirmAlertCompleteAsync(int confirmOption, string confirmInput)
        {
            if (confirmOption == 1)
            {
                if (!ValidPinInput(confirmInput))
                {
                    await m_alertBox.ShowOKAsync(_localiser.Get("pin_invalid_length_title"), _localiser.Get("pin_invalid_length_message"));
                    // Re-enters setup with the saved first entry, which passes validation again,
                    // so only the confirmation dialog is shown again.
                    await OnPinLengthIncorrectOnConfirmationAsync();
                    return;
                }

                // Example: 1234 then 1234 saves the PIN, resets the counter and calls onSuccess;
                // 1234 then 1243 shows the mismatch alert and restarts from the first dialog.
                if (firstInput.ToLower().Equals(confirmInput.ToLower()))
                {
                    Pin = confirmInput;
                    m_incorrectPINAttempts = 0;
                    m_onSuccess?.Invoke();
                    return;
                }

                await m_alertBox.ShowOKAsync(_localiser.Get("pin_mismatch_title"), _localiser.Get("pin_mismatch_error"));
                await OnPinValidationFailedAsync();
            }
            else
            {
                m_onFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = string.Empty});
            }
        }

        Task OnPinValidationFailedAsync()
        {
            // Restarts the whole setup with the same callbacks, discarding the earlier first
            // entry.
            return AuthenticateAsync(m_onSuccess, m_onFail, m_onHelp);
        }

        Task OnPinLengthIncorrectOnConfirmationAsync()
        {
            return OnPinSetupAlertCompleteAsync(1, firstInput);
        }

        bool ValidPinInput(string input)
        {
            // Length must be exactly MAXIMUM_PIN_LENGTH, so shorter entries are rejected too.
            return input.Length == MAXIMUM_PIN_LENGTH;
        }
    }
}

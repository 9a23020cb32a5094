/*
 * Provides Android fingerprint sign-in and confirmation on top of BiometricServiceBase, driving
 * FingerprintManagerCompat and a confirmation dialog fragment. Init must run first, since it
 * supplies the context and fragment manager and creates the fingerprint manager and dialog that
 * the rest of the code uses. AttemptLogin, Authenticate and StoreLoginDataAsync each store
 * callbacks and a mode flag in shared fields, then call StartAuthentication to begin a scan. Scan
 * results come back through the nested callback class into OnFingerprintSuccess,
 * OnFingerprintFailed and OnAuthenticationHelp. Those handlers choose what to do from which
 * callback field is set and from m_isWaitingForStorageVerification. Dismissing the dialog cancels
 * the scan and any pending storage verification.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Security.Keystore;
using Android.Support.V4.Hardware.Fingerprint;
using Android.Support.V4.OS;
using Android.Webkit;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Java.Lang;
using Java.Security;
using Javax.Crypto;
using Newtonsoft.Json;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Droid.Shared.Fragments;
using ICharSequence = Java.Lang.ICharSequence;
using CancellationSignal = Android.Support.V4.OS.CancellationSignal;

namespace CalnoTec.Droid.Shared.Services
{
    [ConsortiumService]
    public class DroidBiometricService : BiometricServiceBase
    {
        Context m_context;
        FingerprintManagerCompat m_fingerprintManager;
        /// <summary>
        /// Compared with the error id in OnAuthenticationError so that this one error is ignored
        /// while the dialog is visible.
        /// </summary>
        private const int c_FingerprintCancelledErrorMessageId = 5;

        FragmentManager m_fragmentManager;
        Action<WfmSignInUserPass> m_onLoginSuccess;
        Func<Task> m_onAuthenticateSuccess;
        Action<AuthenticationErrorResponse> m_onAuthenticateFail;
        Action<string> m_onAuthenticateHelp;
        
        /// <summary>
        /// True while a dialog-confirmed flow (Authenticate or StoreLoginDataAsync) is running; it
        /// sends success and failure to the dialog instead of to the login callbacks.
        /// </summary>
        bool m_isWaitingForStorageVerification = false;

        /// <summary>
        /// Awaited by StoreLoginDataAsync; set to true by a successful scan and cancelled when the
        /// dialog is dismissed.
        /// </summary>
        TaskCompletionSource<bool> m_taskCompletion;
        FingerprintAuthenticationDialogFragment m_confirmationDialog;
        FingerprintAuthenticationCallback m_fingerprintAuthentication;
        CancellationSignal m_cancellationSignal;

        public DroidBiometricService(IConfigurationService config, 
                                     IStringService stringService, 
                                     IAlertBox alertbox, 
                                     ISSOCookieStore ssoCookieStore, 
                                     ICredentialStoreService credentialStore, 
                                     IESSConfigurationService essConfig,
                                     ISettingsService settingsService)
            : base(config, stringService, alertbox, ssoCookieStore, credentialStore, essConfig, settingsService)
        {
        }

        /// <summary>
        /// Must be called before AttemptLogin, Authenticate or StoreLoginDataAsync, because they
        /// dereference the dialog and fragment manager stored here.
        /// </summary>
        public void Init(Context context, FragmentManager fragmentManager)
        {
            m_context = context;
            m_fragmentManager = fragmentManager;

            m_fingerprintManager = FingerprintManagerCompat.From(m_context);
            // The dismiss hook cancels the scan and the pending task; the cancel hook reports a
            // failure with an empty message.
            m_confirmationDialog = new FingerprintAuthenticationDialogFragment(() => OnDialogDismissed(), () => OnDialogCancelled(), m_localiser);
        }

        /// <summary>
        /// Requires the base check, API level M or higher, detected hardware with enrolled
        /// fingerprints, and a secure keyguard; if any one fails, the result is false.
        /// </summary>
        protected override bool AreBiometricsEnabled()
        {
            if (!base.AreBiometricsEnabled())
            {
                return false;
            }

            // Is Android M (or greater) and fingerprint management, and keyguard setup
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M
                && (m_fingerprintManager != null && m_fingerprintManager.IsHardwareDetected && m_fingerprintManager.HasEnrolledFingerprints)
                && ((KeyguardManager)m_context.GetSystemService(Context.KeyguardService)).IsKeyguardSecure)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// With SSO, sign-in depends only on stored cookies; otherwise the key chain must hold both
        /// a non-empty username and a non-empty password.
        /// </summary>
        public async override Task<bool> CanSignIn()
        {
            if (!AreBiometricsEnabled())
            {
                return false;
            }

            if (SSOEnabled)
            {
                return await m_ssoCookieStore.HasCookiesAsync();
            }

            var savedCredentials = await m_credentialStore.ReadCredentialsFromKeyChainAsync();
            if (savedCredentials == null || string.IsNullOrEmpty(savedCredentials.Username) || string.IsNullOrEmpty(savedCredentials.Password))
            {
                return false;
            }

            return true;
        }

        public override bool IsAvailable()
        {
            if (!AreBiometricsEnabled())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clearing m_onAuthenticateSuccess sends a successful scan into the storage branch of
        /// OnFingerprintSuccess, which completes the task with true; only then are the credentials
        /// stored.
        /// </summary>
        public async override Task StoreLoginDataAsync(WfmSignInUserPass credentials)
        {
            // Need to verify if the user is currently logged in before proceeding.
            m_taskCompletion = new TaskCompletionSource<bool>();
            m_onAuthenticateSuccess = null;

            m_confirmationDialog.Show(m_fragmentManager, "TAG");
            StartAuthentication();
            m_isWaitingForStorageVerification = true;

            var verified = false;
            try
            {
                verified = await m_taskCompletion.Task;
            }
            catch (TaskCanceledException ex)
            {
                // A cancellation from dismissing the dialog is logged and leaves verified false,
                // so nothing is stored.
                Core.Services.AppCenterService.ExceptionHandled(ex);
            }

            m_isWaitingForStorageVerification = false;

            // A task that is still pending is cancelled, and the field is cleared so later dialog
            // callbacks find nothing to complete.
            if (m_taskCompletion != null)
            {
                if (!m_taskCompletion.Task.IsCompleted)
                {
                    m_taskCompletion.TrySetCanceled();
                }

                m_taskCompletion = null;
            }

            if (verified)
            {
                await StoreLoginDataWithoutAuthenticatingAsync(credentials);
            }
        }

        /// <summary>
        /// Routes a successful scan: if Authenticate set a callback, the dialog is dismissed and
        /// that callback is awaited; in login mode, saved credentials are read and passed on; in
        /// storage mode, the task gets true and the dialog closes.
        /// </summary>
        public async void OnFingerprintSuccess()
        {           
            if (m_onAuthenticateSuccess != null)
            {
                if (m_isWaitingForStorageVerification)
                {
                    m_confirmationDialog.Dismiss();
                    m_isWaitingForStorageVerification = false;
                }
                await m_onAuthenticateSuccess?.Invoke();
            }
            else
            {
                if (!m_isWaitingForStorageVerification)
                {
                    // Captured before the await, so the callback registered at this point is the
                    // one invoked, even if the field changes while credentials are read.
                    var onSuccess = m_onLoginSuccess;

                    if (onSuccess != null)
                    {
                        var logInInfo = await m_credentialStore.ReadCredentialsFromKeyChainAsync();
                        onSuccess(logInInfo);
                    }
                }
                else
                {
                    m_taskCompletion?.TrySetResult(true);
                    m_confirmationDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// During dialog flows, failures are shown in the dialog and no fail callback runs.
        /// Otherwise the fail callback gets the given message, or a localised generic one when the
        /// message is null or empty.
        /// </summary>
        public void OnFingerprintFailed(bool authenticationError, string authenticationErrorMessage = null)
        {
            if (m_isWaitingForStorageVerification)
            {                
                if (authenticationError)
                {
                    m_confirmationDialog?.ShowFailedFingerprintAuthentication(authenticationErrorMessage);
                }
                else
                {
                    m_confirmationDialog?.ShowFingerprintError(m_localiser.Get("biometrics_login_with_fingerprint_failed_droid"));
                }

                return;
            }

            if (string.IsNullOrEmpty(authenticationErrorMessage))
            {
                m_onAuthenticateFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = m_localiser.Get("biometrics_login_with_fingerprint_failed_droid") });
            }
            else
            {
                m_onAuthenticateFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = authenticationErrorMessage });
            }
        }

        /// <summary>
        /// Cancels any running scan; TrySetCanceled does nothing if the task has already completed
        /// or is null.
        /// </summary>
        void OnDialogDismissed()
        {
            if (m_cancellationSignal != null)
            {
                m_cancellationSignal.Cancel();
            }

            m_taskCompletion?.TrySetCanceled();
        }

        void OnDialogCancelled()
        {
            // Dialog has been cancelled so inform the Authenticate call to return
            m_onAuthenticateFail?.Invoke(new AuthenticationErrorResponse { ErrorMessage = "" });
        }

        /// <summary>
        /// Shows the hint in the dialog and also forwards it to any registered help callback.
        /// </summary>
        public void OnAuthenticationHelp(string helpMessage)
        {
            m_confirmationDialog.ShowFingerprintHint(helpMessage);
            m_onAuthenticateHelp?.Invoke(helpMessage);
        }

        /// <summary>
        /// The localised text is a format string whose {0} is filled with the localised fingerprint
        /// type name; for example, "Use {0}" becomes "Use " followed by that name.
        /// </summary>
        public override string LocalisedStringWithBiometricType(string localisedKey)
        {
            var localisedString = m_localiser.Get(localisedKey);
            var biometricType = m_localiser.Get("biometrics_fingerprintmanager_droid");
            return string.Format(localisedString, biometricType);
        }

        public override string GetBiometricIcon()
        {
            return "VerificationFingerprint";
        }

        /// <summary>
        /// The selected option index is ignored; any choice cancels the pending verification task.
        /// </summary>
        void ShowAwaitingVerificationAlertBox(string message, List<string> options)
        {
            m_alertBox.ShowOptions(message, message, options, m_localiser.Get("cancel_btn"), (int obj) =>
            {
                m_taskCompletion?.SetCanceled();
            });
        }

        /// <summary>
        /// Cancels the previous scan so only one is active. A new signal is made each time because
        /// a cancelled signal stays cancelled, while the callback object is reused.
        /// </summary>
        void StartAuthentication()
        {
            if (m_cancellationSignal != null)
            {
                m_cancellationSignal.Cancel();
            }

            m_cancellationSignal = new CancellationSignal();

            if (m_fingerprintAuthentication == null)
            {
                m_fingerprintAuthentication = new FingerprintAuthenticationCallback(this);
            }

            // Passing a null crypto object makes the scan only confirm an enrolled fingerprint,
            // without unlocking any key; flags are 0 and the handler is null.
            m_fingerprintManager?.Authenticate(null, 0, m_cancellationSignal, m_fingerprintAuthentication, null);
        }

        /// <summary>
        /// Does nothing unless the auto-login mode is Fingerprint. No dialog is shown, and the flag
        /// is cleared so that success reads the stored credentials.
        /// </summary>
        public override void AttemptLogin(Action<WfmSignInUserPass> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp)
        {
            if (m_settingsService.AutoLoginMode != AutoLoginMode.Fingerprint)
            {
                return;
            }

            m_onLoginSuccess = onSuccess;
            m_onAuthenticateSuccess = null;
            m_onAuthenticateFail = onFail;
            m_onAuthenticateHelp = onHelp;
            m_isWaitingForStorageVerification = false;

            StartAuthentication();
        }

        /// <summary>
        /// Shows the dialog and sets the flag so that success dismisses it before awaiting
        /// onSuccess, and failures are shown in the dialog.
        /// </summary>
        public override void Authenticate(Func<Task> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp)
        {
            m_onLoginSuccess = null;
            m_onAuthenticateSuccess = onSuccess;
            m_onAuthenticateFail = onFail;
            m_onAuthenticateHelp = onHelp;

            m_confirmationDialog.Show(m_fragmentManager, "TAG");
            m_isWaitingForStorageVerification = true;

            StartAuthentication();
        }

        /// <summary>
        /// Forwards the platform's authentication events to the owning service.
        /// </summary>
        internal class FingerprintAuthenticationCallback : FingerprintManagerCompat.AuthenticationCallback
        {
            readonly DroidBiometricService m_biometricService;

            public FingerprintAuthenticationCallback(DroidBiometricService biometricService)
            {
                m_biometricService = biometricService;
            }

            public override void OnAuthenticationError(int errMsgId, ICharSequence errString)
            {
                // While the dialog is showing, the cancellation error id is neither displayed nor
                // forwarded; all other errors reach OnFingerprintFailed as errors with the system
                // message.
                if (m_biometricService.m_confirmationDialog.IsVisible && errMsgId == c_FingerprintCancelledErrorMessageId)
                {
                    return;
                }

                m_biometricService?.OnFingerprintFailed(true, errString.ToString());
            }

            public override void OnAuthenticationHelp(int helpMsgId, ICharSequence helpString)
            {
                m_biometricService?.OnAuthenticationHelp(helpString.ToString());
            }

            public override void OnAuthenticationFailed()
            {
                // A finger that is not recognised comes with no message, so the generic localised
                // failure text is used.
                m_biometricService?.OnFingerprintFailed(false);
            }

            public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result)
            {
                m_biometricService?.OnFingerprintSuccess();
            }
        }
    }
}

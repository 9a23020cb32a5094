/*
 * Drives the sign-in screen: it decides which sign-in routes are offered (username and password,
 * an SSO start page, OpenID Connect, PIN or biometrics), starts them, and reacts to their success,
 * failure and sign-out. Startup runs once through InitialAppStartupProcess, which asks the config
 * portal service for a manifest check; on success CompleteStartupAsync downloads the customer
 * configuration, checks the app version and root status, and may start an automatic sign-in. The
 * flags m_isDeviceRooted and m_isAppVersionDisallowed gate the screen: when set,
 * ToggleVisbility(HIDE_ALL) clears the sign-in options and OnSignIn returns at once. Many bound
 * properties are derived from HasStartupFinished, so setters raise change notifications for every
 * dependent property, and service callbacks move onto the main thread before touching bound state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Consortium.App.Core;
using Consortium.App.Core.Services;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.ConfigurationApi;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using CalnoTec.Core.ConfigPortal.Model;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ViewModels
{
    public class PELDAVIKSessionViewModel : SessionViewModel
    {
        /// <summary>
        /// Keys read from the values passed back to OnViewDidReturn; c_onReturnFrom holds the name
        /// of the view model that returned.
        /// </summary>
        private static string c_usernameKey = "username";

        private static string c_passwordKey = "password";
        private static string c_onReturnFrom = "from";

        /// <summary>
        /// Result code of the yes/no alert in RequestAppleReview; only a result equal to 1 enables
        /// review mode.
        /// </summary>
        public const int AlertConfirmYes = 1;

        /// <summary>
        /// Appended to the full version label while review mode is on; SetFullAppVersion looks for
        /// it in Version and then leaves the label unchanged.
        /// </summary>
        public const string AppleReviewModeFullAppVersionSuffix = " (A)";

        private readonly IMobileDevice m_device;

        private readonly IAnalyticsService m_analyticsService;

        private readonly IUserDetailsService m_userDetailsService;

        private readonly ISSOURLProvider m_ssoURLProvider;

        private readonly IESSConfigurationService m_essConfig;

        private readonly IJDASessionService m_peldavikSessionService;

        private readonly IConfigPortalService m_configPortalService;

        private readonly IBiometricService m_biometricService;

        private readonly IPINService m_PINService;

        private readonly ISSOCookieStore m_ssoCookieStore;

        private readonly IAutoLoginModeService m_autoLoginModeService;

        private readonly ISettingsService m_settingsService;

        private readonly IOpenIDConnectService m_openIDConnectService;

        private readonly IAlertBox m_alertBoxService;

        private readonly IDeviceRootDetectionService m_deviceRootDetectionService;

        private readonly IAppSpeedRecordingService m_appSpeedRecordingService;

        private readonly IAppVersionService m_appVersionService;

        private readonly IDownloadConfigurationService m_configurationDownloadService;

        private readonly ILocaleService m_localeService;

        private readonly ITimeoutService m_timeoutService;

        private readonly ILoginMessagePopupService m_loginMessagePopupService;

        private readonly IAppleReviewModeService _appleReviewModeService;

        private readonly ISiestaClient _siestaClient;

        private readonly IJDAVersionService _peldavikVersionService;

        /// <summary>
        /// Makes the settings prompt for an unprovisioned app appear at most once per instance of
        /// this view model.
        /// </summary>
        private bool shownSettingsPrompt;

        /// <summary>
        /// True from the moment a PIN or biometric check succeeds until the sign-in outcome is
        /// handled; it picks the analytics login type and decides whether SSO cookies or the OAuth
        /// account are stored on success. It is cleared by OnViewInit, OnSignInFailed and
        /// UpdateAutoSignInAvailabilityAsync.
        /// </summary>
        private bool m_autoSigningIn;

        /// <summary>
        /// Re-entry guard for OnSignIn: a second call while it is set returns without doing
        /// anything; the finally block clears it.
        /// </summary>
        private bool m_isSigningIn;

        private bool careersPageUrlIsValid;

        /// <summary>
        /// Callback registered by OnAuthorisationRequired; OnViewDidReturn invokes it when the
        /// credentials popup comes back with both a username and a password. Only the latest
        /// registration is kept.
        /// </summary>
        private Action<AuthenticationCredentials> m_onAuthorisationCredentialsEntered;

        /// <summary>
        /// Set only while ReloginAction signs out and back in, so that OnSignOut can skip its full
        /// cleanup for a timed-out OAuth session.
        /// </summary>
        private bool m_isFromAutoLogin;

        public ConsortiumCommand RequestAppleReviewModeCommand { get; private set; }

        public IBiometricService BiometricService
        {
            get
            {
                return m_biometricService;
            }
        }

        public ISSOCookieStore SSOCookieStore
        {
            get
            {
                return m_ssoCookieStore;
            }
        }

        public IESSConfigurationService ESSConfigService
        {
            get
            {
                return m_essConfig;
            }
        }

        public IAnalyticsService AnalyticsService
        {
            get
            {
                return m_analyticsService;
            }
        }

        /// <summary>
        /// SetReady resets m_retry to this value, so one automatic retry is allowed each time the
        /// screen returns to the ready state.
        /// </summary>
        private const int c_retryCount = 1;

        /// <summary>
        /// Decremented by OnSignInFailed each time it schedules a retry; a failure arriving at zero
        /// goes to the normal failure path.
        /// </summary>
        protected int m_retry;

        /// <summary>
        /// Set when startup begins; HasStartupFinished also requires it, so the screen counts as
        /// started only after the config portal check has been launched.
        /// </summary>
        private bool m_appStartupHasRun;

        private bool m_isDeviceRooted;

        private bool m_isAppVersionDisallowed;

        private bool m_hasStartupFinished;

        public bool HasStartupFinished
        {
            get
            {
                // Both flags must be true; e.g. after ConfigPortalError sets m_hasStartupFinished
                // to false this returns false even though m_appStartupHasRun stays true.
                return m_hasStartupFinished && m_appStartupHasRun;
            }
            set
            {
                m_hasStartupFinished = value;
                // Each property below reads HasStartupFinished in its getter, so bindings would
                // show stale values unless they are notified here too.
                RaisePropertyChanged(() => HasStartupFinished);
                RaisePropertyChanged(() => ShowSettings);
                RaisePropertyChanged(() => ShowCredentials);
                RaisePropertyChanged(() => CanChangeTheme);
                RaisePropertyChanged(() => ConfigPortalInProgress);
                RaisePropertyChanged(() => CanSignInWithBiometrics);
                RaisePropertyChanged(() => CanSignInWithPIN);
                RaisePropertyChanged(() => CareersPageUrlIsValid);
            }
        }

        private bool m_hasMultiThemes;

        public bool HasMultiThemes
        {
            get
            {
                return m_hasMultiThemes;
            }
            set
            {
                m_hasMultiThemes = value;
                RaisePropertyChanged(() => HasMultiThemes);
                RaisePropertyChanged(() => CanChangeTheme);
            }
        }

        public bool CanChangeTheme
        {
            get
            {
                // Theme switching needs startup done, more than one theme and no busy state; e.g.
                // two themes while signing in with a busy message gives false.
                return HasStartupFinished && HasMultiThemes && !ShowBusy;
            }
        }

        private bool m_showBusy;

        public bool ShowBusy
        {
            get
            {
                return m_showBusy;
            }
            set
            {
                m_showBusy = value;
                RaisePropertyChanged(() => ShowBusy);
                RaisePropertyChanged(() => CanChangeTheme);
            }
        }

        private bool m_showCredentials;

        public bool ShowCredentials
        {
            get
            {
                // The stored flag alone is not enough: e.g. ShowCredentials set to true on a
                // rooted device still reads false, and so does any value before startup finishes.
                return m_showCredentials && HasStartupFinished && !m_isDeviceRooted && !m_isAppVersionDisallowed;
            }
            set
            {
                m_showCredentials = value;
                RaisePropertyChanged(() => ShowCredentials);
                RaisePropertyChanged(() => CanSignInWithBiometrics);
                RaisePropertyChanged(() => CanSignInWithPIN);
                RaisePropertyChanged(() => CareersPageUrlIsValid);
            }
        }

        private string m_SSOStartURL;

        public string SSOStartURL
        {
            get
            {
                return m_SSOStartURL;
            }
            set
            {
                m_SSOStartURL = value;
                RaisePropertyChanged(() => SSOStartURL);
                RaisePropertyChanged(() => CanSSOSignInManuallyWhenAutoLoginModesEnabled);
            }
        }

        private bool m_ssoLogin;

        public bool SSOLogin
        {
            get
            {
                return m_ssoLogin;
            }
            set
            {
                m_ssoLogin = value;
                RaisePropertyChanged(() => SSOLogin);
            }
        }

        private bool m_ssoHasToken;

        public bool SSOHasToken
        {
            get
            {
                return m_ssoHasToken;
            }
            set
            {
                m_ssoHasToken = value;
                RaisePropertyChanged(() => SSOHasToken);
            }
        }

        private string m_wfmAddress;

        public string WFMAddress
        {
            get
            {
                return m_wfmAddress;
            }
            set
            {
                m_wfmAddress = value;
                RaisePropertyChanged(() => WFMAddress);
            }
        }

        private string m_wfmName;

        public string WFMName
        {
            get
            {
                return m_wfmName;
            }
            set
            {
                m_wfmName = value;
                RaisePropertyChanged(() => WFMName);
            }
        }

        private bool m_logoVisibile;

        public bool LogoVisibile
        {
            get
            {
                return m_logoVisibile;
            }
            set
            {
                m_logoVisibile = value;
                RaisePropertyChanged(() => LogoVisibile);
            }
        }

        /// <summary>
        /// Derived each time from whether an environment is configured; the setter ignores its
        /// value and only raises the change notification.
        /// </summary>
        public bool AppNotProvisioned
        {
            get
            {
                return Configuration.UserSettings.Environment == null;
            }
            set
            {
                RaisePropertyChanged(() => AppNotProvisioned);
            }
        }

        public override bool ShowSettings
        {
            get
            {
                // While logging in this is always false; otherwise the settings button needs the
                // base flag or demo mode, and then follows HasStartupFinished. E.g. base false,
                // demo true, not logging in, startup finished gives true.
                return (base.ShowSettings || m_essConfig.IsDemo) && !IsLoggingIn ? HasStartupFinished : false;
            }
            set
            {
                base.ShowSettings = value;
            }
        }

        private bool SSOEnabled
        {
            get
            {
                // SSO needs a non-empty start URL and is refused on iOS below major version 9;
                // e.g. a URL on iOS 8 gives false, the same URL on Android gives true.
                return string.IsNullOrEmpty(SSOStartURL) ? false : !(m_device.Platform == Platform.iOS && !m_device.IsMajorVersionCompatible(9));
            }
        }

        private bool OAuthEnabled
        {
            get
            {
                // Asked of the OpenID Connect service on every read rather than cached, so it can
                // change between two reads.
                return m_openIDConnectService.CanUseOIDCSignIn();
            }
        }

        private bool m_showRetryButton;

        public bool ShowRetryButton
        {
            get
            {
                return m_showRetryButton;
            }
            set
            {
                m_showRetryButton = value;
                RaisePropertyChanged(() => ShowRetryButton);
                RaisePropertyChanged(() => ConfigPortalInProgress);
            }
        }

        public string RetryText
        {
            get
            {
                return Localiser.Get("session_retry_button");
            }
        }

        public bool ConfigPortalInProgress
        {
            get
            {
                // True while startup is pending and no error has put up the retry button;
                // ConfigPortalError and ConfigPortalDownloadError turn it off by showing that
                // button.
                return !HasStartupFinished && !ShowRetryButton;
            }
        }

        public bool ShowResetPassword
        {
            get
            {
                // Offers password reset when the base allows it or a reset URL is configured.
                return base.ShowResetPassword || !string.IsNullOrEmpty(m_essConfig.PasswordResetUrl);
            }
        }

        private bool m_canSignInWithBiometrics;

        public bool CanSignInWithBiometrics
        {
            get
            {
                // Reads false before startup finishes even when the auto-login service reported
                // biometrics available.
                return m_canSignInWithBiometrics && HasStartupFinished;
            }
            set
            {
                m_canSignInWithBiometrics = value;
                RaisePropertyChanged(() => CanSignInWithBiometrics);
            }
        }

        private string m_autoLoginHelpMessage;

        public string AutoLoginHelpMessage
        {
            get
            {
                return m_autoLoginHelpMessage;
            }
            set
            {
                m_autoLoginHelpMessage = value;
                RaisePropertyChanged(() => AutoLoginHelpMessage);
            }
        }

        private string m_biometricSignInText;

        public string BiometricSignInText
        {
            get
            {
                return m_biometricSignInText;
            }
            set
            {
                m_biometricSignInText = value;
                RaisePropertyChanged(() => BiometricSignInText);
            }
        }

        private string m_biometricSignInLogo;

        public string BiometricSignInLogo
        {
            get
            {
                return m_biometricSignInLogo;
            }
            set
            {
                m_biometricSignInLogo = value;
                RaisePropertyChanged(() => BiometricSignInLogo);
            }
        }

        private bool m_canSignInWithPIN;

        public bool CanSignInWithPIN
        {
            get
            {
                // PIN sign-in is also withdrawn while a sign-in is running; SetBusy and SetReady
                // raise this property so the binding sees that change.
                return m_canSignInWithPIN && HasStartupFinished && !IsLoggingIn;
            }
            set
            {
                m_canSignInWithPIN = value;
                RaisePropertyChanged(() => CanSSOSignInManuallyWhenAutoLoginModesEnabled);
                RaisePropertyChanged(() => CanSignInWithPIN);
            }
        }

        public bool CanSSOSignInManuallyWhenAutoLoginModesEnabled
        {
            get
            {
                // Offers a manual SSO or OAuth sign-in beside the PIN or biometric option; it
                // needs at least one of those auto-login modes and either SSO or OAuth.
                return (CanSignInWithPIN || CanSignInWithBiometrics) && (SSOEnabled || OAuthEnabled);
            }
        }

        public string PINText
        {
            get
            {
                return Localiser.Get("pin_placeholder");
            }
        }

        public string ChangeToUsernameText
        {
            get
            {
                return Localiser.Get("pin_tap_to_login_with_username");
            }
        }

        private bool m_finishedSigningOut;

        public bool FinishedSigningOut
        {
            get
            {
                return m_finishedSigningOut;
            }
            set
            {
                m_finishedSigningOut = value;
                RaisePropertyChanged(() => FinishedSigningOut);
            }
        }

        private bool m_shouldQuitAppOnLogOut;

        public bool ShouldQuitAppOnLogOut
        {
            get
            {
                return m_shouldQuitAppOnLogOut;
            }
            set
            {
                m_shouldQuitAppOnLogOut = value;
                RaisePropertyChanged(() => ShouldQuitAppOnLogOut);
            }
        }

        public string AlternativeLoginText
        {
            get
            {
                return Localiser.Get("alternative_login_text");
            }
        }

        /// <summary>
        /// Navigation style for settings, theme selection and the careers page; chosen once in the
        /// constructor.
        /// </summary>
        private ViewShowType SettingsShowType { get; set; }

        private ViewShowType ChangePasswordShowType { get; set; }

        private ViewShowType ResetPasswordShowType { get; set; }

        private bool PortalDemo { get; set; }

        /// <summary>
        /// Set from whether the configuration has a careers page URL; while true the automatic SSO
        /// or OAuth sign-in in CompleteStartupAsync and OnViewDidReturn is held back.
        /// </summary>
        public bool CareersPageUrlIsValid { get {
                return careersPageUrlIsValid;
            }
            set {
                careersPageUrlIsValid = value;
                RaisePropertyChanged(() => CareersPageUrlIsValid);
            }
        }

        public PELDAVIKSessionViewModel(SessionService session, IConfigurationService configService, AppService app, IAppManager appMan, ISpinnerService spinnerService, IMobileApp mobileApp, IStringService stringService, IThemeService themeService, IMobileDevice device, IAppVersionService appVersionService, ILocaleService localeService, IAnalyticsService analyticsService, IAutoLoginModeService autoLoginModeService, IUserDetailsService userDetailsService, ISSOURLProvider ssoURLProvider, IESSConfigurationService essConfigService, IJDASessionService peldavikSessionService, IConfigPortalService configPortalService, IBiometricService biometricService, IPINService pinService, ISSOCookieStore ssoCookieStore, ISettingsService settingsService, IOpenIDConnectService openIdConnectService, IAlertBox alertBoxService, IDeviceRootDetectionService deviceRootDetectionService, IAppSpeedRecordingService appSpeedRecordingService, IDownloadConfigurationService configurationService, ITimeoutService timeoutService, ILoginMessagePopupService loginMessagePopupService, IAppleReviewModeService appleReviewModeService, ISiestaClient siestaClient, IJDAVersionService peldavikVersionService) : base(session, configService, app, appMan, spinnerService, mobileApp, stringService, themeService)
        {
            m_ssoURLProvider = ssoURLProvider;
            m_device = device;
            m_analyticsService = analyticsService;
            m_userDetailsService = userDetailsService;
            m_essConfig = essConfigService;
            m_peldavikSessionService = peldavikSessionService;
            m_configPortalService = configPortalService;
            m_biometricService = biometricService;
            m_PINService = pinService;
            m_ssoCookieStore = ssoCookieStore;
            m_autoLoginModeService = autoLoginModeService;
            m_settingsService = settingsService;
            m_openIDConnectService = openIdConnectService;
            m_alertBoxService = alertBoxService;
            m_deviceRootDetectionService = deviceRootDetectionService;
            m_appSpeedRecordingService = appSpeedRecordingService;
            m_appVersionService = appVersionService;
            m_configurationDownloadService = configurationService;
            m_localeService = localeService;
            m_timeoutService = timeoutService;
            m_loginMessagePopupService = loginMessagePopupService;
            _appleReviewModeService = appleReviewModeService;
            _siestaClient = siestaClient;
            _peldavikVersionService = peldavikVersionService;

            // When the timeout service logs the user out automatically, ReloginAction performs a
            // sign-out followed by a fresh sign-in.
            m_timeoutService.LogoutAutomaticallyAction = ReloginAction;
            // Android tablets get settings as a modal view; every other device gets them pushed.
            SettingsShowType = m_device.IsTablet && m_device.Platform == Platform.Android ? ViewShowType.Modal : ViewShowType.Push;
            ChangePasswordShowType = ViewShowType.Modal;
            ResetPasswordShowType = ViewShowType.Modal;
            // Starts with no retry button, the short version label and hidden credentials, so
            // nothing can be entered until startup completes.
            ShowRetryButton = false;
            SetShortAppVersion();
            ShowCredentials = false;

            // Wraps RequestAppleReview so the view can bind to it.
            RequestAppleReviewModeCommand = new ConsortiumCommand(async () => await RequestAppleReview());
        }

        /// <summary>
        /// Stops when review mode is already on or cannot be enabled; otherwise asks the user, and
        /// only a "yes" enables it, whose callback switches the label to the full version with the
        /// " (A)" suffix.
        /// </summary>
        private async Task RequestAppleReview()
        {
            bool isAppleReviewModeEnabled = await _appleReviewModeService.IsEnabled();
            if (isAppleReviewModeEnabled)
            {
                return;
            }

            if (!_appleReviewModeService.CanEnableAppleReviewMode())
            {
                return;
            }

            m_alertBoxService.ShowYesNo(string.Empty, Localiser.Get("request_apple_review_mode_message"), async (int result) =>
            {
                if (result == AlertConfirmYes)
                {
                    await _appleReviewModeService.EnableAppleReviewMode(() =>
                    {
                        SetFullAppVersion(AppleReviewModeFullAppVersionSuffix);
                    });
                }
            });
        }

        /// <summary>
        /// Runs on the main thread because it changes bound state. m_isFromAutoLogin stays true
        /// across both awaits so OnSignOut can recognise this sign-out, and is reset once the new
        /// sign-in call returns.
        /// </summary>
        private void ReloginAction()
        {
            m_device.InvokeOnMainThread(async () =>
            {
                // Tracks the automatic logout as its own analytics action before the sign-out
                // starts.
                m_analyticsService.TrackAction("Configurable Timeout", "Logout Type");

                m_isFromAutoLogin = true;
                await m_session.SignOutAsync(false);
                await OnSignIn();
                m_isFromAutoLogin = false;
            });
        }

        /// <summary>
        /// Declared async void as an override of the base hook, so callers cannot await it; the
        /// startup work it starts finishes later through callbacks.
        /// </summary>
        public override async void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // The blocking flags can already be set from an earlier startup run, so their message
            // is shown straight away.
            if (m_isDeviceRooted)
            {
                Message = Localiser.Get("rooted_device_warning");
            }
            else if (m_isAppVersionDisallowed)
            {
                Message = Localiser.Get("app_version_blocked");
            }

            // Demo theming from the portal needs both demo mode and a demo customer ID; an empty
            // ID falls back to the app's bundled themes.
            PortalDemo = m_essConfig.IsDemo && !string.IsNullOrEmpty(m_essConfig.DemoCustomerID);
            CareersPageUrlIsValid = !string.IsNullOrEmpty(m_essConfig.CareersPageUrl);
            m_autoSigningIn = false;

            // Review mode persists in the service, so the " (A)" version label is restored each
            // time the view initialises.
            bool isAppleReviewModeEnabled = await _appleReviewModeService.IsEnabled();
            if (isAppleReviewModeEnabled)
            {
                await _appleReviewModeService.EnableAppleReviewMode(() =>
                {
                    SetFullAppVersion(AppleReviewModeFullAppVersionSuffix);
                });
            }

            // Does nothing after the first call, so re-initialising the view does not repeat the
            // config portal check.
            InitialAppStartupProcess();
        }


        public override async Task OnSignIn()
        {
            // A rooted device or a blocked app version never starts a sign-in, whatever route is
            // configured.
            if (m_isDeviceRooted || m_isAppVersionDisallowed)
            {
                return;
            }

            if (m_isSigningIn)
            {
                return;
            }

            try
            {
                m_isSigningIn = true;
                m_appSpeedRecordingService.Start("Login");

                // OAuth takes precedence over SSO, and SSO over username and password. The OAuth
                // flow is queued on the main thread and is not awaited here.
                if (OAuthEnabled)
                {
                    m_device.InvokeOnMainThread(async () => await JDAOIDCSignIn());
                }
                else if (SSOEnabled)
                {
                    // The SSO branch only sets SSOLogin and shows the busy message; it does not
                    // call a session sign-in itself.
                    SSOLogin = true;
                    SetBusy(Localiser.Get("session_signing_in"));
                }
                else
                {
                    await Task.Delay(500);
                    // Builds credentials from the values currently bound to the form.
                    await OnSignIn(new WfmSignInUserPass() { Username = UserName, Password = Password }, true);
                }
            }
            catch (Exception e)
            {
                // Any exception from the chosen route becomes the connectivity help message; the
                // finally block still clears m_isSigningIn so a later attempt can start.
                AutoLoginHelpMessage = Localiser.Get("session_login_error_connectivity");
                AppCenterService.ExceptionHandled(e);
            }
            finally
            {
                m_isSigningIn = false;
            }
        }

        /// <summary>
        /// Declared async void as an override, so callers cannot await it.
        /// </summary>
        public override async void OnSignInFailed(string message, SignInResult result = null)
        {
            // Retries only while m_retry is positive and the result asks for it. E.g. after
            // SetReady m_retry is 1: the first retryable failure drops it to 0 and signs in again
            // after 500 ms; a second failure takes the else branch.
            if (m_retry > 0 && result != null && result.ShouldRetry)
            {
                m_retry--;
                SSOLogin = false;
                Message = Localiser.Get("session_retry");

                ScheduledTimer.CreateOneShot(TimeSpan.FromMilliseconds(500), async () =>
                {
                    await OnSignIn();
                });
            }
            else
            {
                // The normal failure path informs the auto-login service first, then the base,
                // then refreshes the PIN and biometric options only if this was an auto sign-in.
                await m_autoLoginModeService.OnSignInFailedAsync(result);
                base.OnSignInFailed(message, result);
                await UpdateAutoSignInAvailabilityAsync(m_autoSigningIn);
                // Set after the availability update, which blanks AutoLoginHelpMessage; in the
                // other order the failure text would be erased.
                AutoLoginHelpMessage = message;
                m_autoSigningIn = false;
            }
        }

        /// <summary>
        /// Declared async void as an override. Analytics identity and the remembered username are
        /// set before any other step.
        /// </summary>
        public override async void OnSignInSuccessful()
        {
            m_analyticsService.SetUserId(m_peldavikSessionService.UserUID);
            m_analyticsService.TrackAction("Session", "Login Successful");
            await m_userDetailsService.SetUsernameAsync(UserName);

            bool forcePELDAVIKLoginAnalyticEvent = false;
            // A manual sign-in while PIN or biometrics is configured is logged as a "PELDAVIK" login in
            // analytics.
            if (m_autoSigningIn == false)
            {
                if (m_settingsService.AutoLoginMode == AutoLoginMode.PIN || m_settingsService.AutoLoginMode == AutoLoginMode.Biometrics)
                {
                    forcePELDAVIKLoginAnalyticEvent = true;
                }
            }

            // After a PIN or biometric sign-in the session is saved for the next one: SSO cookies
            // when SSO is on, otherwise the OAuth account when OAuth is on.
            if (m_autoSigningIn == true)
            {
                if (m_settingsService.AutoLoginMode == AutoLoginMode.Biometrics || m_settingsService.AutoLoginMode == AutoLoginMode.PIN)
                {
                    if (SSOEnabled)
                    {
                        await m_ssoCookieStore.StoreSSOCookiesAsync();
                    }
                    else if (OAuthEnabled)
                    {
                        await m_openIDConnectService.StoreOAuthAccount();
                    }
                }
            }

            m_spinnerService.DismissAll();
            // Passes the bound username and password, which are the values filled in for a
            // credentials sign-in.
            await m_autoLoginModeService.OnSignInSuccessfulAsync(new WfmSignInUserPass { Username = UserName, Password = Password });
            AnalyticsSuccessfulLogin(forcePELDAVIKLoginAnalyticEvent);
            base.OnSignInSuccessful();
        }

        protected override void OnSignOut(object sender, string message)
        {
            // A timed-out OAuth session being re-signed in by ReloginAction only gets the base
            // sign-out with an empty message; the timeout timer, analytics user ID, cookies and
            // tokens are left in place.
            if (OAuthEnabled && m_essConfig.ConfigurableAuthenticationLogoutTime > 0
                && m_isFromAutoLogin)
            {
                base.OnSignOut(this, string.Empty);
                return;
            }
            // Every other sign-out stops the timeout timer and clears the analytics user and SSO
            // cookies.
            m_timeoutService.Cancel();

            m_analyticsService.ClearUserId();
            m_ssoCookieStore.ClearCookies();

            // message must not be null. Tokens are cleared on an explicit "Logged Out" or when
            // JalvaviaRedirect is set.
            if (message.Equals("Logged Out") || m_essConfig?.OpenIDConnect?.JalvaviaRedirect == true)
            {
                m_openIDConnectService.ClearLoginTokens();
            }

            {
                // FinishedSigningOut is raised before the base sign-out runs; afterwards the login
                // message popup may be shown again and any blocked API endpoints are forgotten.
                FinishedSigningOut = true;
                base.OnSignOut(sender, message);

                m_loginMessagePopupService.CanBeShown = true;

                ClearSiestaBlockedApiEndpoints();
            }
        }

        public override async void OnViewDidReturn(IConfiguration values)
        {
            // Stays empty when the returning view did not pass "from", so none of the name checks
            // below match.
            string fromView = string.Empty;
            if (values.HasValue(c_onReturnFrom))
            {
                fromView = values.GetString(c_onReturnFrom);
            }

            // Quit-on-logout is kept only when returning from the drawer; any other return resets
            // it.
            if (!fromView.Equals("PELDAVIKDrawerViewModel"))
            {
                ShouldQuitAppOnLogOut = false;
            }
            // Returning from the careers page skips the configuration download and the app version
            // check.
            if (!fromView.Equals("CareersWebPageViewModel"))
            {
                await DownloadAndCacheCustomerConfiguration();
                await CheckDisallowedAppVersion();
            }
            // The credentials popup returns only to hand its credentials to the registered
            // callback; nothing else on the screen is refreshed. Both keys must be present.
            if (fromView.Equals("UserCredentialsPopupViewModel"))
            {
                if (values.HasValue(c_usernameKey) && values.HasValue(c_passwordKey))
                {
                    var credentials = new AuthenticationCredentials()
                    {
                        Username = values.GetString(c_usernameKey),
                        Password = values.GetString(c_passwordKey)
                    };

                    m_onAuthorisationCredentialsEntered?.Invoke(credentials);
                }

                return;
            }

            // Saved before UpdateEnvironmentSettingsAsync, which clears Message and may reload
            // UserName from storage.
            var userName = UserName;
            var message = Message;
            await UpdateEnvironmentSettingsAsync();
            // The drawer returns at a sign-out or time-out, whose message stays on the sign-in screen.
            if (fromView.Equals("PELDAVIKDrawerViewModel"))
            {
                Message = message;
            }
            // Re-queries PIN and biometric availability and clears the auto sign-in state after
            // any return.
            await UpdateAutoSignInAvailabilityAsync();

            // The blocking states override whatever UpdateEnvironmentSettingsAsync just made
            // visible.
            if (m_isDeviceRooted)
            {
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
                Message = Localiser.Get("rooted_device_warning");
            }
            else if (m_isAppVersionDisallowed)
            {
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
                Message = Localiser.Get("app_version_blocked");
            }
            else
            {
                // When a new password came back, the username typed before is put back in place of
                // the one loaded from storage.
                if (string.IsNullOrEmpty(values.GetString("newPassword", null)) == false)
                {
                    UserName = userName;
                }
                base.OnViewDidReturn(values);
                // Automatic SSO or OAuth sign-in happens only when no PIN, biometric or careers
                // option competes; a return from the drawer, which comes at a sign-out or
                // time-out, never signs in again by itself.
                if (!CanSignInWithBiometrics && !CanSignInWithPIN && !CareersPageUrlIsValid)
                {
                    if (SSOEnabled && !fromView.Equals("PELDAVIKDrawerViewModel"))
                    {
                        await OnSignIn();
                    }
                    else if (OAuthEnabled && !fromView.Equals("PELDAVIKDrawerViewModel"))
                    {
                        await OnSignIn();
                        // Flagged after the awaited OnSignIn returns.
                        m_appSpeedRecordingService.WasAnAutomaticLogin = true;
                    }
                }

                CareersPageUrlIsValid = !string.IsNullOrEmpty(m_essConfig.CareersPageUrl);
            }
        }

        public void HideKeyboard()
        {
            // The keyboard is hidden only when BrivoNorCustomServicesEnabled is set.
            if (!m_essConfig.BrivoNorCustomServicesEnabled)
            {
                return;
            }

            m_device.HideKeyboard();
        }

        /// <summary>
        /// Declared async void as an override. The environment refresh shows the main login
        /// options, so the blocking states are applied again afterwards.
        /// </summary>
        protected override async void UpdateTheme(AppTheme theme)
        {
            base.UpdateTheme(theme);
            LogoVisibile = theme.ShowLoginBar;
            await UpdateEnvironmentSettingsAsync();

            if (m_isDeviceRooted)
            {
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
                Message = Localiser.Get("rooted_device_warning");
            }
            else if (m_isAppVersionDisallowed)
            {
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
                Message = Localiser.Get("app_version_blocked");
            }
        }

        /// <summary>
        /// Returning to ready clears the SSO state and the busy flag and restores the retry
        /// allowance to c_retryCount.
        /// </summary>
        protected override void SetReady(string message = "")
        {
            base.SetReady(message);
            RaisePropertyChanged(() => CanSignInWithPIN);
            SSOLogin = false;
            SSOHasToken = false;
            ShowBusy = false;
            m_retry = c_retryCount;
        }

        private async Task UpdateEnvironmentSettingsAsync()
        {
            var env = Configuration.UserSettings.Environment;
            if (env != null)
            {
                // Stored data is wiped only when a previously known address or name differs from
                // the environment's; e.g. WFMAddress "a" and env.Address "b" wipes it, while an
                // empty WFMAddress on first load wipes nothing.
                if ((!string.IsNullOrEmpty(WFMAddress) && WFMAddress != env.Address) || (!string.IsNullOrEmpty(WFMName) && WFMName != env.Name))
                {
                    ClearSiestaBlockedApiEndpoints();
                    await m_userDetailsService.ClearUsernameAsync();
                    await m_autoLoginModeService.ClearLoginDataAsync();
                    await m_openIDConnectService.ClearLoginTokens();
                    await m_configurationDownloadService.ClearCache();
                    m_ssoCookieStore.ClearCookies();
                }

                // The start URL is refreshed before UpdateEnableSignIn, because SSOEnabled reads
                // it.
                SSOStartURL = m_ssoURLProvider.RetrieveSSOStartURL();
                UpdateEnableSignIn();

                await ToggleVisbility(PELDAVIKSessionViewState.SHOW_MAIN_LOGIN);

                // Recorded after the comparison above, so the next call compares against this
                // environment.
                WFMAddress = env.Address;
                WFMName = env.Name;
                Message = string.Empty;
                // The auto-login service gets the current SSO and OAuth state each time the
                // environment is refreshed.
                m_autoLoginModeService.SSOEnabled = SSOEnabled;
                m_autoLoginModeService.OAuthEnabled = OAuthEnabled;
                // Reads the remembered username only when the credentials form is visible.
                if (ShowCredentials)
                {
                    UserName = await m_userDetailsService.GetUsernameAsync();
                }
            }
            else
            {
                // Without an environment the credentials stay hidden and the not-provisioned
                // message is shown.
                Message = Localiser.Get("login_app_not_provisioned");
                ShowCredentials = false;
            }
        }

        protected override void SetBusy(string message = "")
        {
            base.SetBusy(message);
            RaisePropertyChanged(() => CanSignInWithPIN);
            // Only a non-empty message turns ShowBusy on, and the |= never turns it off; SetReady
            // does that.
            ShowBusy |= (message.Length > 0);
        }

        public virtual void OnCloseSSOLogin()
        {
            SetReady();
        }

        protected override void UpdateEnableSignIn()
        {
            // && binds tighter than ||, so sign-in is enabled by SSO, by OAuth, or by a non-blank
            // username and password, and in every case only on an unblocked device. E.g. no SSO or
            // OAuth, username "a" and password "  " gives false.
            EnableSignIn = (SSOEnabled || OAuthEnabled ||
                            !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password)) &&
                           !m_isDeviceRooted && !m_isAppVersionDisallowed;
        }

        /// <summary>
        /// Overrides the base with an empty body, so this screen creates no set-ready timer.
        /// </summary>
        protected override void CreateSetReadyTimer()
        {
        }

        /// <summary>
        /// Matches the prefix case-insensitively and passes the rest on as the token; e.g.
        /// "RPOpenToken=abc" signs in with "abc" and returns true. The sign-in task is not awaited,
        /// so true means a token was found, not that sign-in succeeded.
        /// </summary>
        public virtual bool CheckForToken(string body)
        {
            if (body.StartsWith("rpopentoken=", StringComparison.OrdinalIgnoreCase))
            {
                string token = body.Substring("rpopentoken=".Length);
                TokenLogin(token);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Also handed to the OpenID Connect service as its success callback. A configured logout
        /// time of e.g. 30 starts a 30-minute timer; zero or less starts none.
        /// </summary>
        private Task TokenLogin(string token)
        {
            if (m_essConfig.ConfigurableAuthenticationLogoutTime > 0)
            {
                m_timeoutService.Run(TimeSpan.FromMinutes(m_essConfig.ConfigurableAuthenticationLogoutTime));
            }

            SSOHasToken = true;
            SSOLogin = false;
            // The token sign-in is started before the busy message is set, and its task is
            // returned to the caller.
            var confTask = OnSignIn(new SignInToken { Token = token }, false);
            SetBusy(Localiser.Get("session_signing_in_2"));

            return confTask;
        }

        /// <summary>
        /// Guarded by m_appStartupHasRun, so only the first call reaches the config portal check;
        /// OnRetryConfigPortal calls the check directly.
        /// </summary>
        public void InitialAppStartupProcess()
        {
            if (m_appStartupHasRun)
            {
                return;
            }

            HasStartupFinished = false;

            m_appStartupHasRun = true;

            // The three callbacks handle success, an error with a message, and a download error.
            m_configPortalService.PerformConfigPortalManifestCheck(
                CompleteStartupAsync,
                ConfigPortalError,
                ConfigPortalDownloadError);
        }

        private void ClearSiestaBlockedApiEndpoints()
        {
            _siestaClient.BlockedApiEndpoints = null;
        }

        /// <summary>
        /// A null response leaves the cache untouched and records no analytics; otherwise it is
        /// cached for the configured number of days.
        /// </summary>
        private async Task DownloadAndCacheCustomerConfiguration()
        {
            var configResponse = await m_configurationDownloadService.DownloadConfiguration(m_essConfig);

            if (configResponse != null)
            {
                m_analyticsService.TrackAction("Downloaded Config File", "Successful");
                await m_configurationDownloadService.CacheConfiguration(configResponse, m_essConfig.DownloadConfigJSONExpiryDays);
            }
        }

        /// <summary>
        /// Success callback of the config portal check, declared async void so the check cannot
        /// await it.
        /// </summary>
        private async void CompleteStartupAsync()
        {
            // The configuration is downloaded before the app version check runs.
            await DownloadAndCacheCustomerConfiguration();
            await CheckDisallowedAppVersion();
            await CheckDeviceIsRooted();

            m_loginMessagePopupService.ShowPreLoginPopup();

            HasStartupFinished = true;
            var themes = Configuration.GetAllThemes();
            var manifests = m_configPortalService.CurrentSettings?.CurrentManifest;
            // Outside demo mode the bundled themes count; in portal demo mode the manifest entries
            // count. E.g. not demo with 2 themes gives true; demo with 1 manifest entry gives
            // false.
            HasMultiThemes = (!PortalDemo && themes != null && themes.Length > 1) ||
                (PortalDemo && manifests?.Count > 1);

            // An unprovisioned non-demo app opens settings with an alert once and ends startup
            // here, so no automatic sign-in is attempted.
            if (AppNotProvisioned)
            {
                if (!shownSettingsPrompt && !m_essConfig.IsDemo)
                {
                    shownSettingsPrompt = true;
                    ShowViewModel<PELDAVIKSettingsViewModel>(new { showAlert = true }, SettingsShowType);
                    return;
                }
            }

            // Cookies are cleared at each startup; OIDC tokens are cleared too when
            // JalvaviaRedirect is set.
            m_ssoCookieStore.ClearCookies();
            if (m_essConfig?.OpenIDConnect?.JalvaviaRedirect == true)
            {
                await m_openIDConnectService.ClearLoginTokens();
            }
            m_autoLoginModeService.SSOEnabled = SSOEnabled;
            m_autoLoginModeService.OAuthEnabled = OAuthEnabled;
            await UpdateAutoSignInAvailabilityAsync();
            // Starts an SSO or OAuth sign-in straight away only when no PIN, biometric or careers
            // option is offered.
            if (SSOEnabled || OAuthEnabled)
            {
                if (!CanSignInWithBiometrics && !CanSignInWithPIN && !CareersPageUrlIsValid)
                {
                    await OnSignIn();
                }
            }

            if (ShowCredentials)
            {
                UserName = await m_userDetailsService.GetUsernameAsync();
            }

            // UpdateAutoSignInAvailabilityAsync may have turned PIN or biometrics back on, so the
            // blocking states hide everything again.
            if (m_isDeviceRooted)
            {
                Message = Localiser.Get("rooted_device_warning");
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
            }
            else if (m_isAppVersionDisallowed)
            {
                Message = Localiser.Get("app_version_blocked");
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
            }
        }

        /// <summary>
        /// May be called off the main thread, so state changes are marshalled. Clearing
        /// HasStartupFinished hides the credentials and shows the error with a retry button.
        /// </summary>
        private void ConfigPortalError(string errorMessage)
        {
            m_device.InvokeOnMainThread(() =>
            {
                Message = errorMessage;
                HasStartupFinished = false;
                ShowRetryButton = true;
                HasMultiThemes = false;
            });
        }

        /// <summary>
        /// Same as ConfigPortalError, but leaves Message unchanged.
        /// </summary>
        private void ConfigPortalDownloadError()
        {
            m_device.InvokeOnMainThread(() =>
            {
                HasStartupFinished = false;
                ShowRetryButton = true;
                HasMultiThemes = false;
            });
        }

        public override void OnShowSettings()
        {
            // The settings view shows its alert only when the app is not provisioned.
            ShowViewModel<PELDAVIKSettingsViewModel>(new { showAlert = AppNotProvisioned }, SettingsShowType);
        }

        public override void OnResetPassword()
        {
            ShowViewModel<PELDAVIKResetPasswordViewModel>(new { username = UserName }, ResetPasswordShowType);
        }

        public override void OnChangePassword()
        {
            // The signing-in spinner is dismissed before the change password view opens.
            DismissSigningInSpinner();
            ShowViewModel<PELDAVIKChangePasswordViewModel>(new { reason = Localiser.Get("login_password_error_expired") }, ChangePasswordShowType);
        }

        /// <summary>
        /// Bypasses the guard in InitialAppStartupProcess and runs the config portal check again
        /// with the same callbacks.
        /// </summary>
        public void OnRetryConfigPortal()
        {
            ShowRetryButton = false;
            HasStartupFinished = false;
            m_appStartupHasRun = true;
            Message = string.Empty;
            m_configPortalService.PerformConfigPortalManifestCheck(
                CompleteStartupAsync,
                ConfigPortalError,
                ConfigPortalDownloadError);
        }

        public void OnChangeTheme()
        {
            var themeItems = new List<ConfigPortalThemeManifestEntry>();
            if (PortalDemo)
            {
                themeItems.AddRange(m_configPortalService.CurrentSettings?.CurrentManifest);
            }
            else
            {
                var themes = Configuration.GetAllThemes();
                foreach (var t in themes)
                {
                    themeItems.Add(new ConfigPortalThemeManifestEntry
                    {
                        ThemeName = t.Replace("theme://", string.Empty)
                    });
                }
            }
            // Sorted by theme name ignoring case before the selection view opens.
            themeItems.Sort((x, y) => string.Compare(x.ThemeName, y.ThemeName, StringComparison.OrdinalIgnoreCase));
            ShowViewModel<ThemeSelectionViewModel>(new { themes = themeItems, PortalDemo = PortalDemo }, SettingsShowType);
        }

        public void OnVerifyBiometrics()
        {
            // Ignored while a sign-in is running.
            if (!IsLoggingIn)
            {
                m_biometricService.AttemptLogin(OnAutoLoginValidated, OnAutoLoginFailedToValidate, OnAutoLoginHelp);
            }
        }

        /// <summary>
        /// Shared success callback of the PIN and biometric services; it marks an auto sign-in so
        /// success stores the session and failure refreshes availability.
        /// </summary>
        public void OnAutoLoginValidated(ISignInCredentials credentials)
        {
            m_device.InvokeOnMainThread(() =>
            {
                m_autoSigningIn = true;
                AutoLoginHelpMessage = "";
                m_appSpeedRecordingService.Start("Login");
                m_appSpeedRecordingService.HowUserLoggedIn = m_settingsService.AutoLoginMode;

                // SSO is tried first, after restoring the saved cookies, then OAuth with the
                // restored account, then stored username and password credentials; with none of
                // these nothing is signed in.
                if (SSOEnabled)
                {
                    m_device.InvokeOnMainThread(async () =>
                    {
                        await m_ssoCookieStore.RestoreSSOCookiesAsync();
                        await OnSignIn();
                    });
                }
                else if (OAuthEnabled)
                {
                    m_device.InvokeOnMainThread(async () =>
                   {
                       var account = await m_openIDConnectService.RestoreOAuthAccount();
                       await JDAOIDCSignIn(account);
                   });
                }
                else if (credentials is WfmSignInUserPass userPass)
                {
                    OnSignIn(userPass, true);
                }
            });
        }

        /// <summary>
        /// Only shows the error text; stored auto-login data is kept.
        /// </summary>
        public void OnAutoLoginFailedToValidate(AuthenticationErrorResponse errorResponse)
        {
            m_device.InvokeOnMainThread(() =>
            {
                AutoLoginHelpMessage = errorResponse.ErrorMessage;
            });
        }

        /// <summary>
        /// PIN failure callback: the error is shown, stored auto-login data is cleared, and
        /// availability is queried again.
        /// </summary>
        public async void OnWipeAutoLogin(AuthenticationErrorResponse errorResponse)
        {
            Message = errorResponse.ErrorMessage;
            await m_autoLoginModeService.ClearLoginDataAsync();
            await UpdateAutoSignInAvailabilityAsync();
        }

        public void OnAutoLoginHelp(string helpMessage)
        {
            m_device.InvokeOnMainThread(() =>
            {
                AutoLoginHelpMessage = helpMessage;
            });
        }

        public void RegisterURL(string url)
        {
            m_ssoCookieStore.RegisterURL(url);
        }

        /// <summary>
        /// Passing false keeps the current PIN and biometric flags; every call clears
        /// m_autoSigningIn and the help message and refreshes the biometric label and icon.
        /// </summary>
        private async Task UpdateAutoSignInAvailabilityAsync(bool updateAutoSignInState = true)
        {
            if (updateAutoSignInState)
            {
                CanSignInWithBiometrics = await m_autoLoginModeService.CanSignIn(AutoLoginMode.Biometrics);
                CanSignInWithPIN = await m_autoLoginModeService.CanSignIn(AutoLoginMode.PIN);
            }
            m_autoSigningIn = false;
            BiometricSignInText = m_biometricService.LocalisedStringWithBiometricType("biometrics_login_button");
            BiometricSignInLogo = m_biometricService.GetBiometricIcon();
            AutoLoginHelpMessage = "";
        }

        /// <summary>
        /// With SSO or OAuth configured a sign-in starts through OnSignIn; otherwise only the PIN
        /// option is hidden.
        /// </summary>
        public async void OnDisablePINSignIn()
        {
            if (SSOEnabled || OAuthEnabled)
            {
                await OnSignIn();
            }
            else
            {
                CanSignInWithPIN = false;
            }
        }

        public void OnSignInWithPIN(string PIN)
        {
            // The PIN is stored on the service before AttemptLogin; a failure goes to
            // OnWipeAutoLogin.
            m_PINService.Pin = PIN;
            m_PINService.AttemptLogin(OnAutoLoginValidated, OnWipeAutoLogin, OnAutoLoginHelp);
        }

        private void AnalyticsSuccessfulLogin(bool forcePELDAVIKLoginAnalyticEvent)
        {
            // A forced event reports "PELDAVIK" whatever the auto-login mode.
            var userType = "PELDAVIK";
            if (forcePELDAVIKLoginAnalyticEvent == false)
            {
                switch (m_settingsService.AutoLoginMode)
                {
                    case AutoLoginMode.Biometrics:
                        userType = "Biometrics";
                        break;
                    case AutoLoginMode.PIN:
                        userType = "PIN";
                        break;
                }
            }
            var partnerType = "Standard";
            if (SSOEnabled)
            {
                partnerType = "SSO";
            }
            // OAuth is checked last, so it wins when both are on; e.g. SSO and OAuth on, PIN mode,
            // not forced, gives ("PIN", "OAuth2").
            if (OAuthEnabled)
            {
                partnerType = "OAuth2";
            }

            m_analyticsService.TrackAction("Login Type", userType, partnerType);
        }

        private async Task JDAOIDCSignIn(Xamarin.Auth.Account account = null)
        {
            bool loginSuccess = false;
            try
            {
                SetBusy(Localiser.Get("session_signing_in"));
                // TokenLogin handles success, OnOIDCCancelled a cancel, and RetryLogin a retry;
                // account is the restored account or null.
                await m_openIDConnectService.JDAOIDCSignIn(TokenLogin, OnOIDCCancelled, RetryLogin, account);
                loginSuccess = true;
            }
            catch (Exception e)
            {
                AutoLoginHelpMessage = Localiser.Get("session_login_error_connectivity");
                AppCenterService.ExceptionHandled(e);
            }

            // loginSuccess is true only when the call returned without throwing; after an
            // exception the screen goes back to ready through OnOIDCCancelled.
            if (!loginSuccess)
            {
                OnOIDCCancelled("");
            }
        }

        /// <summary>
        /// Passes itself as the retry callback, so each retry can ask for another. No restored
        /// account is passed.
        /// </summary>
        private void RetryLogin()
        {
            m_device.InvokeOnMainThread(async () =>
            {
                try
                {
                    SetBusy(Localiser.Get("session_signing_in"));
                    await m_openIDConnectService.JDAOIDCSignIn(TokenLogin, OnOIDCCancelled, RetryLogin);
                }
                catch (Exception e)
                {
                    AutoLoginHelpMessage = Localiser.Get("session_login_error_connectivity");
                    AppCenterService.ExceptionHandled(e);
                    OnOIDCCancelled("");
                }
            });
        }

        private void OnOIDCCancelled(string message = "")
        {
            // Going back to ready also restores the retry allowance.
            SetReady(message);
        }

        private async Task CheckDeviceIsRooted()
        {
            // A device that is not rooted returns without changing visibility, so this check never
            // re-shows hidden options.
            m_isDeviceRooted = m_deviceRootDetectionService.IsDeviceRooted();

            if (!m_isDeviceRooted)
            {
                return;
            }

            await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
        }

        private async Task CheckDisallowedAppVersion()
        {
            // Skipped on a rooted device, because the SHOW_MAIN_LOGIN branch below would otherwise
            // make sign-in options visible again.
            if (m_isDeviceRooted)
            {
                return;
            }

            m_isAppVersionDisallowed = m_appVersionService.IsVersionDisallowed();

            if (m_isAppVersionDisallowed)
            {
                // Records the blocked app version in analytics.
                m_analyticsService.TrackAction("Downloaded Config File", "App Version Blocked", m_appVersionService.Version);
                await ToggleVisbility(PELDAVIKSessionViewState.HIDE_ALL);
            }

            else
            {
                await ToggleVisbility(PELDAVIKSessionViewState.SHOW_MAIN_LOGIN);
            }
        }

        private async Task ToggleVisbility(PELDAVIKSessionViewState action)
        {
            switch (action)
            {
                // Hides every route, including the SSO start URL, so SSOEnabled and SSO-based
                // checks read false.
                case PELDAVIKSessionViewState.HIDE_ALL:
                    CanSignInWithPIN = false;
                    CanSignInWithBiometrics = false;
                    ShowCredentials = false;
                    SSOStartURL = string.Empty;
                    SSOLogin = false;
                    break;

                case PELDAVIKSessionViewState.SHOW_MAIN_LOGIN:
                    CanSignInWithBiometrics = await m_autoLoginModeService.CanSignIn(AutoLoginMode.Biometrics);
                    CanSignInWithPIN = await m_autoLoginModeService.CanSignIn(AutoLoginMode.PIN);
                    SSOStartURL = m_ssoURLProvider.RetrieveSSOStartURL();
                    bool ssoenabled = !string.IsNullOrWhiteSpace(SSOStartURL);
                    // The credentials form is wanted only when there is no SSO URL, the app is
                    // provisioned and OAuth is off; the ShowCredentials getter still applies the
                    // startup and blocking checks.
                    ShowCredentials = !ssoenabled && !AppNotProvisioned && !OAuthEnabled;
                    break;
            }
        }

        public void OnShowCareersPage()
        {
            ShowViewModel<CareersWebPageViewModel>(SettingsShowType);
        }

        /// <summary>
        /// The popup returns through OnViewDidReturn with "from" set to its name, where the stored
        /// callback receives the credentials.
        /// </summary>
        public void OnAuthorisationRequired(Action<AuthenticationCredentials> onAuthorisationCredentialsEntered)
        {
            m_onAuthorisationCredentialsEntered = onAuthorisationCredentialsEntered;
            ShowViewModel<UserCredentialsPopupViewModel>(ViewShowType.Modal);
        }

        /// <summary>
        /// Repeats the configuration download and version check when the app comes back from the
        /// background; the blocked message is shown only when the device is not rooted.
        /// </summary>
        public async Task ViewReturnedFromBackground()
        {
            await DownloadAndCacheCustomerConfiguration();
            await CheckDisallowedAppVersion();

            if (!m_isDeviceRooted && m_isAppVersionDisallowed)
            {
                Message = Localiser.Get("app_version_blocked");
            }
        }

        public bool SetFullAppVersion()
        {
            return SetFullAppVersion("");
        }

        public bool SetFullAppVersion(string suffix)
        {
            // Once Version has the review-mode suffix, the label is left as it is and true is
            // returned; otherwise it is rebuilt from the version and locale, given the suffix
            // (none when null) and false is returned.
            if (Version.Contains(AppleReviewModeFullAppVersionSuffix))
            {
                return true;
            }
            Version = string.Format(Localiser.Get("app_version_label"), m_appVersionService.Version, m_localeService.Locale);
            Version += suffix ?? string.Empty;
            return false;
        }

        void SetShortAppVersion()
        {
            // Shows only the first dot-separated part of the version; e.g. "4.2.1" gives "4", and
            // empty parts are skipped, so ".4.2" also gives "4".
            Version = string.Format(Localiser.Get("app_version_short_label"), m_appVersionService.Version.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).First());
        }

        void ShowPreLoginMessage()
        {
            // Nothing is shown without a configured message; a missing title falls back to the
            // localised default.
            if (string.IsNullOrEmpty(m_essConfig?.PreLoginMessage?.Message))
            {
                return;
            }
            var title = string.IsNullOrEmpty(m_essConfig?.PreLoginMessage?.Title) ? Localiser.Get("pre_login_message_title") : m_essConfig.PreLoginMessage.Title;
            m_alertBoxService.ShowOK(title, m_essConfig.PreLoginMessage.Message, null);
        }
    }
}

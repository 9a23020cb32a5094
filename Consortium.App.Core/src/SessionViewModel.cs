/*
 * Drives the sign-in screen. It binds the username and password, and enables sign-in only when
 * neither is blank. OnSignIn puts the view into a busy state, calls SessionService.SignIn and pads
 * the attempt to at least one second. It then routes to the next view or shows a localised failure
 * message. While the view is open it listens for sign-out so it can close the view stack. It also
 * reacts to values returned from child views, such as a new password or sign-out and clear-login
 * flags, and refreshes the logos and background when the theme changes.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Consortium.Client.Core;
using System.Diagnostics.CodeAnalysis;
using Consortium.Model.AppManager;
using Consortium.App.Core.Services;

namespace Consortium.App.Core
{
	public class SessionViewModel : AppViewModel
	{
		protected IConfigurationService m_configurationService;
		protected SessionService m_session;
		protected AppService m_app;
        protected IAppManager m_appManager;

		protected ISpinnerService m_spinnerService;
		protected Task m_signIn;

		protected IThemeService m_themeService;
		private string m_username;
		private string m_password;
		private bool m_enableSignIn;
		private bool m_showSettings;
		private string m_message;
		private string m_version;
		private bool m_isLoggingIn;
		/// <summary>
		/// This token is set only when OnSignIn shows the overlay spinner. DismissSigningInSpinner
		/// uses it on success, failure, return from a child view and the update-view redirect.
		/// </summary>
		private SpinnerToken m_signingInToken = null;

		public string Logo1 { get; set; }
		public string Logo2 { get; set; }
		public string Background { get; set; }
        public string UserName 
		{
			get { return m_username; }
			set
			{
				m_username = value;
				RaisePropertyChanged(() => UserName);
				// Every change to the username or password recalculates whether the sign-in button
				// is enabled.
				UpdateEnableSignIn();
			}
		}
		public string Password 
		{
			get { return m_password; }
			set
			{
				m_password = value;
				RaisePropertyChanged(() => Password);
				UpdateEnableSignIn();
			}
		}

		public bool EnableSignIn 
		{
			get { return m_enableSignIn; }
			set
			{
				if(value != m_enableSignIn)
				{
					m_enableSignIn = value;
					RaisePropertyChanged(() => EnableSignIn);
				}
			}
		}

		public virtual bool ShowSettings
		{
			// SetReady always sets the flag, but the getter also needs environments not to be
			// hidden and either more than one environment or permission to edit. With one
			// environment and no edit permission it stays false.
			get { return m_showSettings && !Values.GetBoolean(AppConfigNames.HideEnvironments, false) && 
					(Configuration.Environments.Count > 1 || Values.GetBoolean(AppConfigNames.CanEditEnvironments, false)); }
			set
			{ 
				m_showSettings = value;
				RaisePropertyChanged(() => ShowSettings);
			}
		}

		public string Message
		{
			get { return m_message; }
			set
			{
				m_message = value;
				RaisePropertyChanged(() => Message);
			}
		}

		public string Version
		{
			get { return m_version; }
			set
			{
				m_version = value;
				RaisePropertyChanged(() => Version);
			}
		}

		public bool IsLoggingIn
		{
			get { return m_isLoggingIn; }
			set
			{
				m_isLoggingIn = value;
				RaisePropertyChanged(() => IsLoggingIn);
			}
		}

		public bool ShowResetPassword
		{
			get { return Configuration.AppConfig.GetBoolean(AppConfigNames.CanResetPassword, false); }
			set 
			{
				// The setter ignores its value and only raises a notification, so bindings read
				// the config value again.
				RaisePropertyChanged(() => ShowResetPassword);
			}
		}

		public virtual string SignInText
		{
			get { return Localiser.Get("sign_in", "Sign In"); }
		}

		public virtual string UsernameText
		{
			get { return Localiser.Get("username", "Username"); }
		}

		public virtual string PasswordText
		{
			get { return Localiser.Get("password", "Password"); }
		}

		public virtual string ForgotText
		{
			get { return Localiser.Get("forgot_password", "Forgot Password"); }
		}

		public virtual bool IsLoggedIn
		{
			get { return m_session.IsSignedIn; }
		}

		public SessionViewModel(SessionService session, IConfigurationService configService, AppService app, 
                                IAppManager appMan, ISpinnerService spinner, IMobileApp mobileApp, IStringService stringService,
                                IThemeService themeService)
			: base(configService, stringService)
		{
			m_session = session;
			m_app = app;
            m_appManager = appMan;
			m_spinnerService = spinner;
			m_themeService = themeService;
			m_configurationService = configService;

			Version = string.Format("v{0}", mobileApp.BuildVersion);

			// This handler is removed in Dispose.
			m_configurationService.OnThemeChanged += OnThemeChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if(m_configurationService != null)
			{
				m_configurationService.OnThemeChanged -= OnThemeChanged;
			}

			base.Dispose(disposing);
		}

		public override void OnViewInit(IConfiguration values)
		{
			SetReady();

			UpdateTheme(Theme);
		}

		public override void OnViewOpened()
		{
			// The subscription is removed in OnViewClosed, so sign-out only closes the stack while
			// this view is open. A user who is already signed in goes straight to the first view.
			m_session.OnSignOut += OnSignOut;

			if(m_session.IsSignedIn)
			{
                ShowViewModel(m_app.FirstViewModel);
			}
		}

		public override void OnViewClosed()
		{
			m_session.OnSignOut -= OnSignOut;
		}

		public override void OnViewDidReturn(IConfiguration values)
		{
			DismissSigningInSpinner();
			// Passing null keeps whatever message is currently shown while the form is reset.
			SetReady(null);

			var newPass = values.GetString("newPassword");

			// A password returned by a child view, such as the change-password view, is used at
			// once to sign in again with the current username.
			if(newPass != null)
			{
				Password = newPass;
				OnSignIn();
			}
			else
			{ 
				Password = string.Empty;

				if(values.GetBoolean("clearLogin"))
				{
					UserName = string.Empty;
				}

				// The signOut flag from a child view ends the session. The SignOut event then
				// closes the stack through OnSignOut.
				if(values.GetBoolean("signOut"))
				{
					m_session.SignOutAsync();
				}
				else
				{
					if(m_session.IsSignedIn)
					{
                        ShowViewModel(m_app.FirstViewModel);
					}
				}
			}
		}

		public virtual void OnResetPassword()
		{
			ShowViewModel<ResetPasswordViewModel>(show: ViewShowType.Dialog);
		}

		public virtual Task OnSignIn()
		{
			return OnSignIn(new SignInUserPass { Username = m_username, Password = m_password }, true);
		}

		public virtual async Task OnSignIn(ISignInCredentials credentials, bool showSpinner)
		{
			var start = DateTime.UtcNow;
			var signingInMessage = Localiser.Get("session_signing_in", "Signing in...");

			// With the spinner, SetBusy's default empty message blanks the inline text. Without
			// it, the signing-in text is shown inline.
			if(showSpinner)
			{
				SetBusy();

				m_signingInToken = m_spinnerService.Show(signingInMessage);
			}
			else
			{
				SetBusy(signingInMessage);
			}
				
			Logger.Trace("{0} Login Begin", DateTime.Now.ToString("HH:mm:ss"));
			var result = await m_session.SignIn(credentials);

			if(result.Success)
			{
				Logger.Trace("{0} Login Success", DateTime.Now.ToString("HH:mm:ss"));
			}
			else
			{
				Logger.Trace("{0} Login Failed: {1}, {2}, {3}", DateTime.Now.ToString("HH:mm:ss"), result.FailReason, result.ReplyCode, result.Message);
			}

			//Plan is to make sign-in take 1000ms, so any signin-in attempt that takes less than 1sec, pauses to round it out
			var duration = (int) (DateTime.UtcNow - start).TotalMilliseconds; 
			if (duration < 1000)
			{
				// An attempt that took 350 ms waits another 650 ms here. An attempt of 1000 ms or
				// more continues without waiting.
				await Task.Delay(1000 - duration);
			}

			if(result.Success)
			{
				OnSignInSuccessful();
			}
			else
			{
				// Each failure reason maps to a localised message through OnSignInFailed.
				// PasswordExpired instead opens the change-password view, leaving the spinner up
				// until OnViewDidReturn dismisses it.
				switch(result.FailReason)
				{
					case SignInResult.Reason.AlreadySignedIn:
						OnSignInFailed(Localiser.Get("already_sign_in"), result);
						break;
					case SignInResult.Reason.InvalidCredentials:
						OnSignInFailed(Localiser.Get("enter_valid_username_password"), result);
						break;
					case SignInResult.Reason.AccountLocked:
						OnSignInFailed(Localiser.Get("account_locked"), result);
						break;
					case SignInResult.Reason.PasswordExpired:
						OnChangePassword();
						break;
					case SignInResult.Reason.NetworkError:
						OnSignInFailed(Localiser.Get("network_connection_error"), result);
						break;
					case SignInResult.Reason.DataError:
						OnSignInFailed(Localiser.Get("invalid_server_response"), result);
						break;
					case SignInResult.Reason.Timeout:
						OnSignInFailed(Localiser.Get("connection_timed_out_message"), result);
						break;
					case SignInResult.Reason.IncompatibleVersion:
						// An incompatible version replaces the sign-in view with the update view.
						// It doesn't report a failure, so the spinner is dismissed here because no
						// return path runs.
						ShowViewModel<AppUpdateViewModel>(new { allowSkip = true, loginPrompt = true }, ViewShowType.Replace);
						DismissSigningInSpinner();
						break;
					case SignInResult.Reason.ConnectionError:
						OnSignInFailed(Localiser.Get("session_no_connection"), result);
						break;
					
					default:
						// Unrecognised reasons use the server's message when there is one,
						// otherwise a generic failure text.
						if(result.Message != null)
						{
							OnSignInFailed(result.Message, result);
							break;
						}
						else
						{
							OnSignInFailed(Localiser.Get("sign_in_failed"), result);
							break;
						}
				}
			}
		}

		public virtual void OnSignInSuccessful()
		{
			//return to initial view.
            if (Configuration.AppConfig.GetBoolean("AppDisabled", false))
            {
                ShowViewModel<ErrorViewModel>(new { message = "Application has been disabled, Please contact your administrator." }, ViewShowType.Replace);
            }
            else if(Configuration.AppConfig.GetBoolean("UseUpdateManager", false) && 
                    (m_appManager.IsNewVersionAvailable && !m_appManager.IsNewVersionSkipped || !m_appManager.IsCurrentVersionAvailable))
            {
		        ShowViewModel<AppUpdateViewModel>(new { loginPrompt = true}, ViewShowType.Replace);
            }
            else
            {
                ShowViewModel(m_app.FirstViewModel);
            }

			// The spinner is dismissed after navigation starts, and the form is reset 500 ms later
			// through CreateSetReadyTimer.
			DismissSigningInSpinner();
			CreateSetReadyTimer();
		}

		public virtual void OnSignInFailed(string message, SignInResult result = null)
		{
			DismissSigningInSpinner();

			SetReady(message);
		}

		public virtual void OnShowSettings()
		{
			ShowViewModel<SettingsViewModel>();
		}

		public virtual void OnChangePassword()
		{
			ShowViewModel<ChangePasswordViewModel>(ViewShowType.Push);
		}

		protected virtual void OnSignOut(object sender, string message)
		{
			Message = message;
			// The sign-out text is kept in Message, so the sign-in view shows it once the stack
			// closes back to it.
			Close(ViewCloseType.CloseStack);
		}

		protected virtual void UpdateTheme(AppTheme theme)
		{
			Logo1 = string.Format("theme://{0}/Logo1.png", theme.Name);
			Logo2 = string.Format("theme://{0}/Logo2.png", theme.Name);
			Background = m_themeService.GetBackgroundPath();
		}

		protected virtual void OnThemeChanged(object sender, AppThemeChangedEventArgs args)
		{
			Theme = Configuration.AppTheme;
			UpdateTheme(Theme);

			RaiseModelChanged();
		}

		protected virtual void UpdateEnableSignIn()
		{
			EnableSignIn = !string.IsNullOrWhiteSpace(m_username) && !string.IsNullOrWhiteSpace(m_password);
		}

		protected virtual void SetReady(string message = "")
		{
			// A null message keeps the current text, while an empty string clears it.
			if(message != null)
			{
				Message = message;
			}

			IsLoggingIn = false;
			ShowSettings = true;
			// Clearing the password runs its setter, so sign-in is disabled until the user types a
			// password again.
			Password = null;
			UpdateEnableSignIn();
		}

		/// <summary>
		/// Busy state hides settings and disables sign-in so a second attempt cannot start while
		/// one is running.
		/// </summary>
		protected virtual void SetBusy(string message = "")
		{
			if(message != null)
			{
				Message = message;
			}

			ShowSettings = false;
			IsLoggingIn = true;
			EnableSignIn = false;
		}

		protected virtual void CreateSetReadyTimer()
		{
			ScheduledTimer.CreateOneShot(TimeSpan.FromMilliseconds(500), () => { SetReady(""); });
		}

		protected void DismissSigningInSpinner()
		{
			if (m_signingInToken != null)
			{
				m_spinnerService.Dismiss(m_signingInToken);
			}
		}
	}
}

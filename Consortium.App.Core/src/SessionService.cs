/*
 * Coordinates a list of registered app sessions through sign-in, keep-alive, inactivity timeout,
 * password changes and sign-out, with all of them sharing one REST client. Being signed in means a
 * repeating timer exists. SignIn creates that timer only after every session has signed in and
 * saved to the cache, and SignOutAsync disposes it. On each timer tick, unless the service is
 * suspended, the device's last interaction time is checked against the timeout, which either signs
 * out with the timeout flag or sends a keep-alive to each session. The timeout is read from app
 * config at construction and read again whenever the theme changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Siesta;
using TinyIoC;
using Consortium.Client.Core;
using Consortium.Model.AppManager;
using System.Linq;

namespace Consortium.App.Core
{
	[ConsortiumService]
	public class SessionService : IConsortiumClientProvider, ISessionEventService
	{
		private const string CONFIGURATION_KEY_TIMEOUT_DURATION_IN_SECONDS = "TimeoutDurationSecs";
        /// <summary>
        /// A timeout of zero or less turns off the inactivity sign-out in OnCheckTimeout.
        /// Keep-alives still run in that case.
        /// </summary>
        private const int DEFAULT_TIMEOUT_DURATION_IN_SECONDS = 300;
		private IStringService m_localiser;
		private Timer m_timer;
		private bool m_isSuspended;

		private readonly List<IAppSession> m_sessions;
		private readonly IMobileDevice m_device;
        private readonly IConfigurationService m_config;
		private readonly ICacheStore m_cache;

		/// <summary>
		/// Only StartSession assigns the timer and only SignOutAsync clears it, so this flag
		/// follows the sign-in lifecycle.
		/// </summary>
		public bool IsSignedIn { get { return m_timer != null; } }
		public event EventHandler OnSignIn;
		public event EventHandler<string> OnSignOut;

		/// <summary>
		/// When this is set, it replaces ClearCookies for both the probe client in CheckExists and
		/// the shared Client in SignIn.
		/// </summary>
		public Action<ISiestaClient> CustomCookieClear;


        public SessionService(IStringService localiser, IMobileDevice device, IConfigurationService config, 
                              ICacheStore cache, Siesta.ISiestaClient client)
		{
            TimeoutDurationInSeconds = config.AppConfig.GetInt(CONFIGURATION_KEY_TIMEOUT_DURATION_IN_SECONDS, DEFAULT_TIMEOUT_DURATION_IN_SECONDS);
			Client = client;
            // The request timeout is the inactivity timeout in milliseconds, so 300 seconds gives
            // 300000 ms. The theme handler below updates only TimeoutDurationInSeconds.
            Client.TimeoutMs = TimeoutDurationInSeconds * 1000;
			Client.DeserialiseOnError = true;
			m_localiser = localiser;
			m_device = device;
			m_timer = null;
			m_isSuspended = false;
            m_sessions = new List<IAppSession>();
            m_config = config;
			m_cache = cache;

			config.OnThemeChanged += OnThemeChanged_Configuration;
		}

		public int TimeoutDurationInSeconds
		{
			get;
			set;
		}

        public ISiestaClient Client { get; set; }

		internal void RegisterSession(IAppSession session)
		{
			m_sessions.Add(session);

            // If one session fails to initialise, the cached state of every registered session is
            // cleared, including the earlier ones. The failing session stays in the list.
            if(!session.InitSession(Client, m_config.AppConfig))
            {
                ClearSessions();
            }
		}
        
		public async Task<bool> CheckExists(string host)
		{
			// A separate client is used here so the shared Client keeps its base URI,
			// authentication and cookies. The method returns false at the first session that
			// reports false, and returns true when no sessions are registered.
			ISiestaClient client = new RestClient(TinyIoCContainer.Current.Resolve<IMobileDevice>());
			client.DeserialiseOnError = true;
			client.BaseUri = new Uri(host);
			client.ClearAuthentication();

			if(CustomCookieClear != null)
			{
				CustomCookieClear(client);
			}
			else
			{
				client.ClearCookies();
			}

            foreach(var session in m_sessions)
            {
                if(!await session.CheckExists(client))
                {
                    return false;
                }
            }

			return true;
		}

		public async Task<SignInResult> SignIn(ISignInCredentials credentials)
		{
			if(IsSignedIn)
			{
				return new SignInResult { Success = false, FailReason = SignInResult.Reason.AlreadySignedIn };
			}

            if(!credentials.IsValid())
            {
                return new SignInResult { Success = false, FailReason = SignInResult.Reason.InvalidCredentials };
            }

			// The base URI and certificate pins come from the environment currently chosen in the
			// user settings.
			Client.SetBaseUri(new Uri(m_config.UserSettings.Environment.Address), m_config.UserSettings.Environment.CertificatePinsList);
			Client.ClearAuthentication();

			if(CustomCookieClear != null)
			{
				CustomCookieClear(Client);
			}
			else
			{
				Client.ClearCookies();
			}

			ClearSessions();

            // Sessions sign in one at a time. The first failed result is returned unchanged, later
            // sessions are not tried, and no timer starts, so IsSignedIn stays false.
            foreach(var session in m_sessions)
            {
                var result = await session.SignIn(credentials);

                if(!result.Success)
                {
                    return result;
                }
            }


			// The update status is fetched before SignIn returns, so callers can read the app
			// manager's version flags straight after a successful sign-in.
			var appManager = TinyIoCContainer.Current.Resolve<IAppManager>();
			await appManager.RetrieveUpdateStatus();

            foreach(var session in m_sessions)
            {
                session.SaveSession(m_cache);
            }
				
			StartSession();
            return SignInResult.OperationComplete();
		}
            
		public async Task SignOutAsync(bool timeOut=false)
		{
			if(!IsSignedIn)
			{
				return;
			}

			// The timer is cleared before the sessions sign out, so IsSignedIn is already false
			// and any repeated call returns early.
			if(m_timer != null)
			{
				m_timer.Dispose();
			}
			m_timer = null;
			m_isSuspended = false;

            foreach(var session in m_sessions)
            {
                await session.SignOut(timeOut);
            }

			ClearSessions();

			if(OnSignOut != null)
			{
				OnSignOut(this, timeOut ? m_localiser.Get("session_timed_out") : m_localiser.Get("session_signed_out", "Signed Out"));
			}
		}

        public async Task<ChangePasswordResult> ChangePassword(string oldPassword, string newPassword, string confirmPassword)
		{
            // Password changes run on every session at the same time. After all of them finish,
            // the first failure in registration order supplies the reported message.
            var tasks = new List<Task<ChangePasswordResult>>();

            foreach(var session in m_sessions)
            {
                tasks.Add(session.ChangePassword(oldPassword, newPassword, confirmPassword));
            }

            var results = await Task.WhenAll(tasks);

            foreach(var result in results)
            {
                if(!result.Success)
                {
                    return new ChangePasswordResult { Success = false, Message = result.Message };
                }
            }

            return ChangePasswordResult.OperationComplete();
		}

		public async Task<ResetPasswordResult> ResetPassword(string username)
		{
            // Password resets run in sequence and stop at the first session that fails.
            foreach(var session in m_sessions)
            {
                var result = await session.ResetPassword(username);

                if(!result.Success)
                {
                    return result;
                }
            }

            return ResetPasswordResult.OperationComplete();
		}

		/// <summary>
		/// Suspension skips only the inactivity check. Keep-alives continue on each tick.
		/// </summary>
		public void Suspend()
		{
			m_isSuspended = true;
		}

		public void Resume()
		{
			m_isSuspended = false;
		}

		public void ClearSessions()
		{
			foreach(var session in m_sessions)
			{
				session.ClearSession(m_cache);
			}
		}

		private void StartSession()
		{
			if(m_timer != null)
			{
               return;
			}

			// The keep-alive interval comes from KeepAliveFreqSecs and defaults to 30 seconds.
			m_timer = ScheduledTimer.CreateRepeating(
                                            TimeSpan.FromSeconds(m_config.AppConfig.GetDouble(AppConfigNames.KeepAliveFreqSecs, 30)), 
                                            OnCheckTimeout);


			if(OnSignIn != null)
			{
				OnSignIn(this, null);
			}
		}

		private async void OnCheckTimeout()
		{
			if(!m_isSuspended)
			{
				var lastAction = m_device.LastInteraction;

				// With a 300-second timeout and a last interaction 300 or more seconds ago, the
				// tick signs out and passes the timeout flag.
				if(TimeoutDurationInSeconds > 0 && DateTime.UtcNow >= lastAction.AddSeconds(TimeoutDurationInSeconds))
				{
					SignOutAsync(true);
					// Returning here skips the keep-alive for this tick.
					return;
				}
			}

            // ToList takes a copy, so the loop is not enumerating m_sessions itself if the list
            // changes while a keep-alive is awaited.
            foreach(var session in m_sessions.ToList())
            {
                await session.KeepAlive();
            }
					
		}

		private void OnThemeChanged_Configuration(object sender, AppThemeChangedEventArgs e)
		{
			TimeoutDurationInSeconds = m_config.AppConfig.GetInt(CONFIGURATION_KEY_TIMEOUT_DURATION_IN_SECONDS, DEFAULT_TIMEOUT_DURATION_IN_SECONDS);
		}
	}
}

/*
 * Provides the app session for WFMPlus, taking credentials from configuration instead of running a
 * remote login. InitSession must run first: it resolves the app service, configuration and client
 * provider from the TinyIoC container, and SignIn, Client and GetModule read them later.
 * Persistence, keep-alive and password operations return fixed results.
 */
using System;
using System.Threading.Tasks;
using CalnoTec.Core.App.Services;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using Siesta;
using Consortium.Client.Core.Extensions;
using PELDAVIK.WFM.API;
using WFMPlus.API;
using Newtonsoft.Json;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// Implements <see cref="IAppSession"/> for WFMPlus.
    /// </summary>
    [ConsortiumService]
    public class WFMPlusSessionService : IAppSession
    {
		AppService						m_appservice;
		private IConfigurationService	m_appConfig;
		public string 					Username		{ get; private set; }
		public string 					Password		{ get; private set; }
        public string 					Context 		{ get; private set; }
		IConsortiumClientProvider		m_consortiumClientProvider;
		IConfigurationService 			m_configService;     

		/// <summary>
		/// Reads through the provider on each access, so it throws until InitSession has resolved
		/// m_consortiumClientProvider.
		/// </summary>
		public ISiestaClient			Client			{ get { return m_consortiumClientProvider.Client;  } }

		/// <summary>
		/// The client and config arguments are not used; every dependency comes from the container.
		/// Username and Password are filled only when an environment is configured, defaulting to
		/// empty strings for absent keys. The method returns true in either case.
		/// </summary>
		public bool InitSession(ISiestaClient client, IConfiguration config)
		{
			m_appservice = TinyIoCContainer.Current.Resolve<AppService>();
			m_configService = TinyIoC.TinyIoCContainer.Current.Resolve<IConfigurationService>();
            m_consortiumClientProvider = TinyIoC.TinyIoCContainer.Current.Resolve<ConsortiumRestClientProvider>();
			m_appConfig = TinyIoC.TinyIoCContainer.Current.Resolve<IConfigurationService>();

			if(m_configService.UserSettings.Environment != null)
			{
				Username = m_appConfig.UserSettings.Environment.Configuration.GetString("WFMPlusUsername",String.Empty);
				Password = m_appConfig.UserSettings.Environment.Configuration.GetString("WFMPlusPassword", String.Empty);
			}
			return true;
		}

		/// <summary>
		/// Returning false means no session is ever restored from the cache.
		/// </summary>
		public bool LoadSession(ICacheStore cache)
        {
			return false;
        }

        public void SaveSession(ICacheStore cache)
        {
		}

        public void ClearSession(ICacheStore cache)
        {
		}

        public Task<bool> CheckExists(ISiestaClient client)
        {
            return Task.FromResult(true);
        }

		/// <summary>
		/// The credentials are ignored. When CheckForAppLockout is on, the app manager fetches the
		/// update status, and sign-in fails as a ConnectionFailure if no version is available. In
		/// every other case sign-in succeeds.
		/// </summary>
		public async Task<SignInResult> SignIn(ISignInCredentials credentials)
		{
			bool needsUpdateChecking = m_appConfig.AppConfig.GetBoolean(AppConfigNames.CheckForAppLockout,false);

			if(needsUpdateChecking)
			{
				WFMAppManager appManager = TinyIoCContainer.Current.Resolve<WFMAppManager>();
				await appManager.RetrieveUpdateStatus();
				if(!appManager.IsAnyVersionAvailable)
				{
					return new SignInResult
					{
						Success = false,
						FailReason = Consortium.App.Core.SignInResult.Reason.ConnectionFailure
					};
				}
			}
			else
			{
				// Yields so that this branch also resumes asynchronously, as the update-check
				// branch does.
				await Task.Yield();
			}

            return new SignInResult { Success = true };
		}

        public Task SignOut(bool timeout)
        {
			// Only Username is cleared; Password keeps its value.
			Username = null;
            return Task.FromResult(true);
        }

        public Task KeepAlive()
        {
			return Task.FromResult(true);
		}

		/// <summary>
		/// Reports Success true with a "Not Supported" message and changes nothing. ResetPassword
		/// below behaves the same way.
		/// </summary>
		public Task<ChangePasswordResult> ChangePassword(string oldPassword, string newPassword, string confirmPassword)
		{
			return Task.FromResult(new ChangePasswordResult
			{
				Success = true,
				Message = "Not Supported"
			});
		}

		public Task<ResetPasswordResult> ResetPassword(string username)
		{
			return Task.FromResult(new ResetPasswordResult
			{
				Success = true,
				Message = "Not Supported"
			});
		}


		/// <summary>
		/// Delegates to the AppService resolved in InitSession.
		/// </summary>
		public T GetModule<T>() where T : Consortium.App.Core.IAppModule
		{
			return m_appservice.GetModule<T>();
		}

		/// <summary>
		/// Maps reply codes to reasons: -3 is UnAuthorized, -5 is ConnectionFailure, -4 is
		/// ServerError, and any other code is NotSignedIn. When a body exists, the message joins
		/// its status and message with a comma, so status 2 and "Locked" give "2,Locked".
		/// </summary>
		private SignInResult HandleLoginFailure(RestReply<SessionLoginReply> loginReply)
		{
			var reasonMap = SignInResult.Reason.NotSignedIn;

			switch (loginReply.Code)
			{
				case -3:
					{
						reasonMap = SignInResult.Reason.UnAuthorized;
					}
					break;

				case -5:
					{
						reasonMap = SignInResult.Reason.ConnectionFailure;
					}
					break;

				case -4:
					{
						reasonMap = SignInResult.Reason.ServerError;
					}
					break;
			}

			return new SignInResult
			{
				Message = loginReply.Object != null ? $"{loginReply.Object.status},{loginReply.Object.message}" : null,
				FailReason = reasonMap,
				ReplyCode = loginReply.Code
			};
		}
	}
}

/*
 * Backs the reset-password screen: it sends the entered username to the session service while a
 * spinner shows, then reports success or failure in an alert. The theme logo and background paths
 * and the version label are set once in the constructor. ResetPasswordResult carries the outcome
 * and defaults to unsuccessful.
 */
using System;
using Consortium.Client.Core;
using System.Threading.Tasks;
using Consortium.App.Core.Services;

namespace Consortium.App.Core
{
	public class ResetPasswordViewModel : AppViewModel
	{
		public string Username { get { return m_username; } set { m_username = value; RaisePropertyChanged(() => Username); } }
		private string m_username;

		public string Version { get { return m_version; } set { m_version = value; RaisePropertyChanged(() => Version); } }
		private string m_version;

		private readonly SessionService m_session;
		private readonly ISpinnerService m_spinner;
		private readonly IAlertBox m_alertBox;
		private readonly IStringService m_localiser;
		private readonly IThemeService m_themeService;

		public string Logo1 { get; set; }
		public string Logo2 { get; set; }
		public string Background { get; set; }

		public ResetPasswordViewModel(
			SessionService session,
			ISpinnerService spinner,
			IAlertBox alertBox,
			IStringService localiser,
			IMobileApp mobileApp,
			IConfigurationService configuration,
			IThemeService themeService
		) : base(configuration, localiser)
		{
			m_session = session;
			m_spinner = spinner;
			m_alertBox = alertBox;
			m_localiser = localiser;
			m_themeService = themeService;

			// Paths come from the theme current at construction and are not refreshed later.
			UpdateImagePaths();

			Version = string.Format("v{0}", mobileApp.BuildVersion);
		}

		public void Init() { }

		public async void OnSubmitButton()
		{
			var spinnerToken = m_spinner.Show("Sending");
			ResetPasswordResult result;
			try
			{
				// The request starts before the 500 ms delay, so the spinner stays up for at least
				// half a second even when the reply arrives sooner.
				var task = m_session.ResetPassword(Username);
				await Task.Delay(500);
				result = await task;
			}
			catch (Exception)
			{
				// Any exception becomes a result with Success false and a localised message, so
				// the alert code below always has a result.
				result = new ResetPasswordResult { Message = m_localiser.Get("reset_password_errormessage") };
			}
			m_spinner.Dismiss(spinnerToken);

			if (result.Success)
			{
				m_alertBox.ShowOK(
					title: m_localiser.Get("reset_password_successtitle"),
				    message: m_localiser.Get("reset_password_successmessage"),
				    action: (x) => 
					{ 
						// The view closes only after the user dismisses the success alert; on
						// failure it stays open for another try.
						Close(); 
					}
				);
			}
			else
			{
				m_alertBox.ShowOK(
					title: m_localiser.Get("reset_password_errortitle"),
					message: result.Message,
					action: (x) => 
					{ }
				);
			}
		}

		public void OnCancelButton()
		{
			Close();
		}

		private void UpdateImagePaths()
		{
			Logo1 = string.Format("theme://{0}/{1}", this.Theme.Name, "Logo1.png");
			Logo2 = string.Format("theme://{0}/{1}", this.Theme.Name, "Logo2.png");

			Background = m_themeService.GetBackgroundPath();
		}
	}

	public class ResetPasswordResult
	{
		public bool Success { get; set; }
		public string Message { get; set; }

		/// <summary>
		/// Builds a result with only Success set and no Message; success defaults to true.
		/// </summary>
		public static ResetPasswordResult OperationComplete(bool success = true)
		{
			return new ResetPasswordResult()
			{
				Success = success
			};
		}
	}
}

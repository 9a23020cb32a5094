/*
 * Drives the app update screen from the update state reported by the app manager. OnViewInit turns
 * the flags for whether the current and a new version are available into a label, a version line,
 * an error message and the visibility of the Skip, Install and Close buttons. OnInstallPressed
 * downloads through the app downloader and restores the buttons if the download fails or is
 * cancelled. Closing the view marks any available new version as skipped, and OnClose does nothing
 * while a download is running.
 */
using System;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public class AppUpdateViewModel : AppViewModel
	{
		private IAppManager m_appManager;
		private IAppDownloader m_appDownloader;
		private FileService m_file;
		private IToastService m_toast;
		private IConfigurationService m_config;

		private string m_appName;
		public string AppLogo { get { return m_appLogo; } set { m_appLogo = value; RaisePropertyChanged(() => AppLogo); } }
		private string m_appLogo;

		public string LabelText { get { return m_labelText; } set { m_labelText = value; RaisePropertyChanged(() => LabelText); } }
		private string m_labelText;

		public string Version { get { return m_version; } set { m_version = value; RaisePropertyChanged(() => Version); } }
		private string m_version;

		public bool ShowSkip { get { return m_showSkip; } set { m_showSkip = value; RaisePropertyChanged(() => ShowSkip); } }
		private bool m_showSkip = true;

		public bool ShowInstall { get { return m_showInstall; } set { m_showInstall = value; RaisePropertyChanged(() => ShowInstall); } }
		private bool m_showInstall = true;

		public bool ShowClose { get { return m_showClose; } set { m_showClose = value; RaisePropertyChanged(() => ShowClose); } }
		private bool m_showClose;

		public bool ForcedUpdate { get { return m_forcedUpdate; } set { m_forcedUpdate = value; RaisePropertyChanged(() => ForcedUpdate); } }
		private bool m_forcedUpdate;

		public bool Updating { get { return m_updating; } set { m_updating = value; RaisePropertyChanged(() => Updating); } }
		private bool m_updating;

		public string Error { get { return m_error; } set { m_error = value; RaisePropertyChanged(() => Error); } }
		private string m_error;

		public AppUpdateViewModel(IAppManager appManager, IAppDownloader appDownloader, FileService file, IToastService toast, IConfigurationService configuration, IStringService stringService): base(configuration, stringService)
		{
			m_appManager = appManager;
			m_appDownloader = appDownloader;
			m_file = file;
			m_toast = toast;
			m_config = configuration;

			// Falls back to "the app" when no AppName is configured, and this name is put into
			// every label and error message below.
			m_appName = m_config.AppConfig.GetString("AppName", "the app");
		}

		public override void OnViewInit(IConfiguration values)
		{
			bool showSkip = values.GetBoolean("showSkip", true);
			bool forcedUpdate = values.GetBoolean("forcedUpdate", false);

			// Starts the return parameters with SkipVisible true; OnSkipPressed replaces them with
			// false before it closes the view.
			SetReturnParameters(new { SkipVisible = true });

			string logoOne = string.Format("theme://{0}/{1}", m_config.AppTheme.Name, "Logo1.png");
			string logoTwo = string.Format("theme://{0}/{1}", m_config.AppTheme.Name, "Logo2.png");

			// Prefers Logo2 when the theme supplies it; Logo1 is used without checking that it
			// exists.
			if (m_file.Exists(logoTwo))
				AppLogo = logoTwo;
			else
				AppLogo = logoOne;

			ForcedUpdate = forcedUpdate;

			bool isOutOfDate = false;
			// The two availability flags give four cases. For example, current unavailable and new
			// available gives the incompatible message and forces the update, while both available
			// only shows the new version number.
			if (m_appManager.IsCurrentVersionAvailable && m_appManager.IsNewVersionAvailable)
			{
				LabelText = String.Format(Localiser.Get("consortium_appupdate_newversion", "A new version of {0} is available:"), m_appName);
				Version = m_appManager.AvailableUpdate.Version.ToString();

			}
			else if (!m_appManager.IsCurrentVersionAvailable && m_appManager.IsNewVersionAvailable)
			{
				LabelText = String.Format(Localiser.Get("consortium_appupdate_incompatible", "Your version of {0} is incompatible."), m_appName);
				Version = String.Format(Localiser.Get("consortium_appupdate_required", "Required version: {0}"), m_appManager.AvailableUpdate.Version.ToString());
				ForcedUpdate = true;
			}
			else if (!m_appManager.IsCurrentVersionAvailable && !m_appManager.IsNewVersionAvailable)
			{
				// Neither version is available, so there is nothing to install, and the block
				// below turns this into an error with every button hidden.
				LabelText = String.Format(Localiser.Get("consortium_appupdate_outofdate", "Your version of {0} is out of date."), m_appName);
				ShowInstall = false;
				isOutOfDate = true;
			}
			else
			{
				LabelText = String.Format(Localiser.Get("consortium_appupdate_uptodate", "Your version of {0} is up to date."), m_appName);
				ShowInstall = false;
			}

			// Error message overrides everything if out of date
			if (isOutOfDate)
			{
				ShowSkip = false;
				ShowClose = false;
				ShowInstall = false;
				Error = Localiser.Get("consortium_appupdate_nolongeravailable", "App is no longer available.");
			}
			else
			{
				// Skip and Close are shown as alternatives: showSkip false shows Close instead of
				// Skip.
				ShowSkip = showSkip;
				ShowClose = !showSkip;
			}

			// Forced update overrides button visibility
			if (ForcedUpdate)
			{
				// ForcedUpdate can also arrive as true from the forcedUpdate value. When it does,
				// this block runs after the out-of-date block, shows Install again and replaces
				// its error message.
				ShowSkip = false;
				ShowClose = false;
				ShowInstall = true;
				Error = Localiser.Get("consortium_appupdate_requiredupdate", "This is a required update.");
			}
		}

		public override void OnViewClosed()
		{
			base.OnViewClosed();

			// Runs however the view was closed, so any available new version is recorded as
			// skipped, not only when Skip was pressed.
			if (m_appManager.IsNewVersionAvailable)
			{
				m_appManager.SkipVersion(m_appManager.AvailableUpdate.Version);
			}
		}

		public void OnSkipPressed()
		{
			// Skip is ignored during a forced update.
			if(!ForcedUpdate)
			{
				SetReturnParameters(new { SkipVisible = false });
				if (m_appManager.IsNewVersionAvailable)
				{
					Logger.Info("SKIPPING UPDATE - {0}", m_appManager.AvailableUpdate.Version.ToString());
				}
				OnClose();
			}
		}

		public async void OnInstallPressed()
		{
			Error = string.Empty;
			// Remembers whether Skip was visible before the buttons are hidden, so a failed or
			// cancelled download can restore it.
			var skipping = ShowSkip;

			// With no update URL, only an error is shown and logged, and the buttons stay as they
			// were.
			if (!string.IsNullOrEmpty(m_appManager.AvailableUpdate.URL))
			{
				Updating = true;
				ShowSkip = ShowInstall = false;

				DownloadResult result = await m_appDownloader.DownloadApp(m_appManager.AvailableUpdate.VersionString, m_appManager.AvailableUpdate.URL);

				// On success Updating stays true and Skip and Install stay hidden, so OnClose will
				// no longer close the view.
				if (result == DownloadResult.Success)
				{
					Error = String.Format(Localiser.Get("consortium_appupdate_exittocomplete", "Please exit to the home screen & restart {0} once the download is complete."), m_appName);
				}

				if (result == DownloadResult.Failed)
				{
					string message = Localiser.Get("consortium_appupdate_failed_tryagain", "Update failed. Please try again.");
					Error = message;
					m_toast.Show(message);
					ResetButtonVisibility(skipping);
				}
				else if (result == DownloadResult.Cancelled)
				{
					m_toast.Show(Localiser.Get("consortium_appupdate_failed_cancelled", "Update Cancelled."));
					ResetButtonVisibility(skipping);
				}
			}
			else
			{
				Error = String.Format(Localiser.Get("consortium_appupdate_failed_retrieve", "Unable to retrieve update information. Restart {0} and try again."), m_appName);
				Logger.Error(Error);
			}
		}

		/// <summary>
		/// Ends the updating state and shows Install again, with Skip restored to the state
		/// captured before the download.
		/// </summary>
		private void ResetButtonVisibility(bool showSkip)
		{
			Updating = false;
			ShowSkip = showSkip;
			ShowInstall = true;
		}

		public void OnClose()
		{
			// Closing is blocked while a download is in progress.
			if(!Updating)
				Close();
		}

	}
}

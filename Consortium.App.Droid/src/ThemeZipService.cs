using System;
using System.ComponentModel;
using System.IO;
using System.Net;

using Android.OS;

using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Droid;

namespace Consortium.App.Droid
{
	/// <summary>
	/// Test service that loads and installs new theme from url.
	/// </summary>
	public class ThemeZipService : IThemeZipService
	{
		private const string c_assetZip = "assets://Theme.zip";
		private const string c_themeZip = "downloads://Theme.zip";

		private const string c_themestoreURL = "https://themestore.example/s/themes";
		private const string c_testTheme = "Theme2.zip";

		private readonly FileService m_fileSystem;
		private readonly IConfigurationService m_configService;
		private readonly ISpinnerService m_spinnerService;
		private readonly ILogger m_logger;

		private WebClient m_client;

		private SpinnerToken m_waitingWheel;

		private string m_documentThemePath;

		public ThemeZipService(FileService fileService, IConfigurationService config, ISpinnerService spinnerService, ILogger logger)
		{
			m_fileSystem = fileService;
			m_configService = config;
			m_spinnerService = spinnerService;
			m_logger = logger;

			//Get the download folder
			m_documentThemePath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).ToString();

			m_fileSystem.MkDir("downloads://Themes");
			// On first run the bundled Theme.zip is copied into downloads, so a theme zip exists
			// there before any download happens.
			if (!m_fileSystem.Exists(c_themeZip))
			{
				Copy(c_assetZip, c_themeZip);
			}
		}


		//We have to do a few things here
		//1. Download a new ZIP from a server.
		//2. Delete the Theme.zip already in downloads.
		//3. Copy the downloaded zip to Theme.zip
		//4. Unregister the theme directory on registered file systems
		//5. Replace the ZIP path in the registered theme file system to the Theme.zip location in the downloads folder.
		//6. Try to load the new theme.

		public string GetRealDownloadPath(string filename)
		{
			//Android needs the real path to make a download
			return string.Format("{0}/Themes/{1}", m_documentThemePath, filename);
		}

		public string GetSchemeDownloadPath(string filename)
		{
			//Android needs the filescheme path to save it into Theme.zip
			return string.Format("downloads://Themes/{0}", filename);
		}


		public void SwitchThemes()
		{
			try
			{
				m_client = new WebClient();
				m_client.DownloadFileCompleted += OnDownloadComplete;
				m_client.DownloadProgressChanged += OnDownloadProgress;

				m_waitingWheel = m_spinnerService.Show("Downloading Theme");

				m_client.DownloadFileAsync(new Uri(string.Format("{0}/{1}", c_themestoreURL, c_testTheme)), GetRealDownloadPath(c_testTheme));
			}
			catch (Exception e)
			{
				m_logger.Error(string.Format("[Theme Swap] {0}", e.Message));
			}
		}

		public void OnDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
		{
			m_spinnerService.Update(string.Format("Downloading Theme : {0}%", e.ProgressPercentage), m_waitingWheel);
		}

		public void OnDownloadComplete(object sender, AsyncCompletedEventArgs e)
		{
			// The spinner is dismissed and the client is unhooked and disposed on every
			// completion, including errors and cancellation, so a new SwitchThemes call starts
			// with a fresh client.
			m_spinnerService.Dismiss(m_waitingWheel);

			m_client.DownloadFileCompleted -= OnDownloadComplete;
			m_client.DownloadProgressChanged -= OnDownloadProgress;
			m_client.Dispose();

			//Check for errors and cancelling download
			if (!e.Cancelled && e.Error == null)
			{
				// The old scheme must be unregistered before Copy deletes and rewrites Theme.zip,
				// and the scheme is registered again only after the new bytes are written.
				try
				{
					//Nullify theme file so we can copy into it.
					m_fileSystem.UnregisterScheme("theme");

					//Copy new theme to the theme scheme in downloads
					Copy(GetSchemeDownloadPath(c_testTheme), c_themeZip);

					//Attach the new theme file system
					m_fileSystem.RegisterScheme("theme", new FileSchemeZipUnpacked(Path.Combine(m_documentThemePath, "Theme.zip")));

					//Refresh theme configuration.
					m_configService.RefreshTheme();
				}
				catch (Exception ex)
				{
					// If the copy fails after unregistering, the theme scheme stays unregistered
					// and the failure is only logged.
					m_logger.Error(string.Format("[Theme Swap] {0}", ex.Message));
				}
			}
			else
			{
				if (e.Error != null)
				{
					m_logger.Error(string.Format("[Theme Swap] {0}", e.Error.Message));
				}
				else
				{
					m_logger.Error(string.Format("[Theme Swap] {0}", "Download Cancelled"));
				}
			}
		}


		/// <summary>
		/// The source is read fully before the target is deleted, so a failed read leaves the
		/// target file untouched.
		/// </summary>
		public void Copy(string sourcePath, string targetPath)
		{
			var bytes = m_fileSystem.ReadBytes(sourcePath);
			if (m_fileSystem.Exists(targetPath))
			{
				m_fileSystem.Delete(targetPath);
			}
			m_fileSystem.WriteBytes(targetPath, bytes);
		}
	}
}

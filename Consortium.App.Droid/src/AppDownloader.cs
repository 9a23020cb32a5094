/*
 * Downloads an app update APK to the downloads area, shows a cancellable progress dialog while it
 * runs, and on success registers the file with the Android download manager and opens it with the
 * package installer. DownloadApp drives the whole sequence. The cancel source, the dialog and the
 * resolved APK path are fields set anew on each call. The download manager is looked up from the
 * current activity when the object is built, so one must exist then.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using System;
using System.Threading.Tasks;
using System.IO;
using Android.Net;
using Consortium.Client.Droid;
using Java.IO;

namespace Consortium.App.Droid
{
	[ConsortiumService]
	public class AppDownloader : IAppDownloader
	{
		public AppDownloader(FileService file, IConfigurationService config, ILogger logger, IConsortiumClientProvider appManagerClient)
		{
			m_file = file;
			m_client = appManagerClient.Client;
			m_appName = config.AppConfig.GetString("AppName");
			// Gives the APK base name, for example "My App" becomes "myapp".
			m_appFilename = m_appName.Replace(" ", string.Empty).ToLower();
			m_logger = logger;
			m_downloadManager = ConsortiumApp.CurrentActivity.GetSystemService(Android.Content.Context.DownloadService) as DownloadManager;
		}

		/// <summary>
		/// Created fresh for each download and disposed in the finally block, so it is only valid
		/// during one DownloadApp call.
		/// </summary>
		private System.Threading.CancellationTokenSource m_cancelSource;

		private readonly FileService m_file;
		private readonly Siesta.ISiestaClient m_client;
		private readonly DownloadManager m_downloadManager;
		private readonly ILogger m_logger;

		private const string c_APKNameFormat = "{0}.v{1}.apk";
		private const string c_apkMimeType = "application/vnd.android.package-archive";
		private string m_apkPath = string.Empty;
		private string m_appName = string.Empty;
		private string m_appFilename = string.Empty;
		private Android.App.ProgressDialog m_dialog;

		public async Task<DownloadResult> DownloadApp(string version, string url)
		{
			// For example, base name "myapp" and version "1.2" give "myapp.v1.2.apk".
			var fileName = string.Format(c_APKNameFormat, m_appFilename, version);
			var schemePath = "downloads://" + fileName;

			m_apkPath = m_file.SystemPath(schemePath);

			// Removes any earlier copy of the same version before a new download writes to that
			// path.
			DeleteApk(schemePath);

			m_cancelSource = new System.Threading.CancellationTokenSource();

			m_dialog = new Android.App.ProgressDialog(ConsortiumApp.CurrentContext);
			m_dialog.Indeterminate = false;
			m_dialog.SetTitle("Downloading...");
			m_dialog.SetMessage(string.Format("Please wait while the {0} update is downloaded.", m_appName));
			m_dialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
			// Cancelable lets the back key cancel too; both the back key and the Cancel button
			// raise CancelEvent, which trips the token given to the download.
			m_dialog.SetCancelable(true);
			m_dialog.SetCanceledOnTouchOutside(false);
			m_dialog.SetButton("Cancel", (sender, e) =>
				{
					m_dialog.Cancel();
				});

			m_dialog.CancelEvent += (sender, e) =>
			{
				m_cancelSource.Cancel();
			};

			m_dialog.Show();

			var result = DownloadResult.Success;
			try
			{
				m_logger.Info(@"--- DOWNLOADING APK: {0} ---", url);
				// Progress is a percentage, for example 512 of 2048 gives 25; a total of zero
				// shows 0.
				var downloadTask = m_client.DownloadFile(url, m_apkPath, m_cancelSource.Token, (done, total) => m_dialog.Progress = total > 0 ? (int)(done * 100 / total) : 0);

				var downloadReply = await downloadTask.ConfigureAwait(false);

				if (!downloadReply.Success)
				{
					if (downloadReply.IsCancelled)
					{
						m_logger.Info(@"--- DOWNLOAD CANCELLED ---");
						m_logger.Info(downloadReply.Message);
						DeleteApk(schemePath);
						result = DownloadResult.Cancelled;
					}
					else
					{
						m_logger.Error(@"--- DOWNLOAD FAILED ---");
						m_logger.Error(downloadReply.Message);
						//save memory by immediately deleting partial files
						DeleteApk(schemePath);
						result = DownloadResult.Failed;
					}
				}
			}
			catch (AggregateException e)
			{
				// Handle absorbs inner OperationCanceledExceptions after logging them; any other
				// inner exception makes Handle throw a new AggregateException out of this method.
				e.Handle((ex) =>
					{
						if (ex is OperationCanceledException)
						{
							m_logger.Info(@"--- DOWNLOAD CANCELLED ---");
							return true;
						}

						return false;
					});
			}
			catch (Exception e)
			{
				m_logger.Debug(@"--- UPDATE ERROR ---");
				m_logger.Debug(e.Message);
				//save memory by immediately deleting partial files
				DeleteApk(schemePath);
				result = DownloadResult.Failed;
			}
			finally
			{
				// Runs on every outcome, so the token source is released and the dialog closed
				// even when an exception escapes.
				m_cancelSource.Dispose();
				DismissDialog();
			}

			// Only a successful download is registered and opened; cancelled and failed downloads
			// have already had their file deleted.
			if (result == DownloadResult.Success)
			{
				AddToDownloadManager(m_apkPath);
				OpenAPK(m_apkPath);
			}

			return result;
		}

		private void DeleteApk(string path)
		{
			if (m_file.Exists(path))
			{
				m_file.Delete(path);
			}
		}

		private void DismissDialog()
		{
			// Clearing the field after disposing makes repeated calls harmless.
			if (m_dialog != null)
			{
				m_dialog.Dismiss();
				m_dialog.Dispose();
				m_dialog = null;
			}
		}

		private void OpenAPK(string filePath)
		{
			m_logger.Info(@"--- DOWNLOAD SUCCESSFUL ---");

			var uri = Android.Net.Uri.FromFile(new Java.IO.File(filePath));

			var intent = new Intent(Intent.ActionView);
			intent.SetDataAndType(uri, c_apkMimeType);
			// NewTask is set because the installer runs as a separate task from this app.
			intent.AddFlags(ActivityFlags.NewTask);

			try
			{
				// With no current activity the installer is not launched and nothing is logged.
				if (ConsortiumApp.CurrentActivity != null)
				{
					ConsortiumApp.CurrentActivity.StartActivity(intent);
				}
			}
			catch (Exception e)
			{
				m_logger.Error(e, @"Unable to start update intent");
			}
		}

		private void AddToDownloadManager(string filePath)
		{
			// Add completed download to the Android download manager, this adds a notification to the notification bar.
			long fileLength = new Java.IO.File(filePath).Length();
			var fileName = Path.GetFileName(filePath);
			// The title is the file name and the description is "{app name} apk."; the file is
			// marked as not for the media scanner and a notification is shown.
			m_downloadManager.AddCompletedDownload(fileName.Replace("/", string.Empty), string.Format("{0} apk.", m_appName), false, c_apkMimeType, filePath, fileLength, true);
		}
	}
}

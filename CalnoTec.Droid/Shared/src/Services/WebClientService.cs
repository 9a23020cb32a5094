/*
 * Wraps a System.Net.WebClient so that file downloads raise the app's own progress and completion
 * events. Setup must run first, because it creates the client and hooks its events; without it,
 * DownloadFileAsync does nothing. Clear unhooks the handlers and disposes the client.
 */
using System;
using System.Net;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
	[Consortium.Client.Core.ConsortiumService]
	public class WebClientService : IWebClientService
	{
        private WebClient m_client;

        public event EventHandler<DownloadCompletedEventArgs> DownloadFileCompleted;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgressChanged;

        public WebClientService()
		{
		}

        public void DownloadFileAsync(Uri uri, string filename)
        {
            if (m_client != null)
            {
                m_client.DownloadFileAsync(uri, filename);
            }
        }

        public void Setup()
        {
            m_client = new WebClient();
            m_client.DownloadFileCompleted += OnDownloadComplete;
            m_client.DownloadProgressChanged += OnDownloadProgress;
        }

        public void Clear()
        {
            m_client.DownloadFileCompleted -= OnDownloadComplete;
            m_client.DownloadProgressChanged -= OnDownloadProgress;
            m_client.Dispose();
        }

        private void OnDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            // Converts the framework's progress arguments into DownloadProgressEventArgs, carrying
            // the percentage, the bytes received and the total bytes.
            DownloadProgressChanged?.Invoke(sender, new DownloadProgressEventArgs(e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive));
        }

        private void OnDownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Forwards the user state, the cancellation flag and any error, so subscribers should
            // check Cancelled and Error before using the file.
            DownloadFileCompleted?.Invoke(sender, new DownloadCompletedEventArgs(e.UserState, e.Cancelled, e.Error));
        }
	}
}

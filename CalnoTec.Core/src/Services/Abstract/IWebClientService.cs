/*
 * Declares downloading a file from a URI to a file name, reporting progress and completion through
 * events, with setup and clear calls.
 */
using System;

namespace CalnoTec.Core.Services.Abstract
{
	public interface IWebClientService
	{
		event EventHandler<DownloadCompletedEventArgs> DownloadFileCompleted;
		event EventHandler<DownloadProgressEventArgs> DownloadProgressChanged;

		void DownloadFileAsync(Uri uri, string filename);

		void Setup();

		void Clear();
	}
}

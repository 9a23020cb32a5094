/*
 * Carries data for download notifications: progress reports a percentage with received and
 * expected byte counts, and completion reports cancellation, an error and a caller's state object;
 * each value is set once by its constructor.
 */
using System;

namespace CalnoTec.Core.Services.Abstract
{
	public class DownloadProgressEventArgs 
	{
		public long BytesReceived { get; private set; }
		public long TotalBytesToReceive { get; private set; }
		public int ProgressPercentage { get; private set; }

		public DownloadProgressEventArgs(int progress, long received, long total)
		{
			ProgressPercentage = progress;
			BytesReceived = received;
			TotalBytesToReceive = total;
		}
	}

	public class DownloadCompletedEventArgs 
	{
		public bool Cancelled { get; private set; }
		public Exception Error { get; private set; }
		public object UserState { get; private set; }

		public DownloadCompletedEventArgs(object userState = null, bool cancelled = false, Exception e = null)
		{
            Cancelled = cancelled;
            Error = e;
            UserState = userState;
		}
	}
}

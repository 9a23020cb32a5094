/*
 * Transport contract that sends a RestRequest for a typed RestReply, or downloads to a path while
 * reporting progress as two longs. It also holds the timeout, chunk size, cache use and
 * certificate pins, and is disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Siesta {
	public interface ISiestaSend : IDisposable {
		int TimeoutMs { get; set; }
		int DownloadChunkSize { get; set; }
		bool CanUseCache { get; set; }
		Task<RestReply<T>> Send<T>(RestRequest request) where T : class;
		Task<RestReply<string>> DownloadFile(RestRequest request, string path, Action<long, long> progessCallback);
		[Obsolete("Use constructor param")]
		void SetTrustUnsignedSSL(bool trust);
		void SetCertificatePins(List<Tuple<string, string>> certificatePins);
	}
}

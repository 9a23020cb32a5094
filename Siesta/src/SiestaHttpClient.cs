/*
 * Sends Siesta requests through one HttpClient and turns each response or exception into a
 * RestReply. Send and DownloadFile both build the message with CreateMessage, copy status, reason
 * and headers with CreateReply, and route exceptions through ErrorReply. TLS checks go through
 * ValidateCertificate, which applies per-host public-key pins and the unsigned-certificate switch.
 * A pin mismatch reaches ErrorReply through the m_pinFailed field, which ErrorReply clears once it
 * has reported it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Siesta.Client
{
	/// <summary>
	/// Sends Siesta requests over HttpClient. Cookies and authentication arrive as the request's
	/// headers from SiestaClient, so the handler keeps no cookies of its own.
	/// </summary>
	public class SiestaHttpClient : ISiestaSend
	{
		private readonly HttpClient m_client;
		private bool m_trustUnsignedSSL;
		/// <summary>
		/// Pairs of host name and base64 SHA-256 of the certificate's public key; a host may appear
		/// more than once with different keys.
		/// </summary>
		private List<Tuple<string, string>> m_certificatePins = new List<Tuple<string, string>>();
		/// <summary>
		/// Set by ValidateCertificate during the handshake and read by ErrorReply to report a pin
		/// failure rather than a generic error.
		/// </summary>
		private bool m_pinFailed;

		public int TimeoutMs { get; set; }

		public int DownloadChunkSize { get; set; }

		public bool CanUseCache { get; set; }

		public SiestaHttpClient() : this(false) { }

		public SiestaHttpClient(bool trustUnsignedSSL)
		{
			m_trustUnsignedSSL = trustUnsignedSSL;
			// Defaults: 30 000 ms per Send and 1 000 000-byte download reads.
			TimeoutMs = 30000;
			DownloadChunkSize = 1000000;
			CanUseCache = true;
			var handler = new HttpClientHandler
			{
				UseCookies = false,
				AllowAutoRedirect = true,
				AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
				ServerCertificateCustomValidationCallback = ValidateCertificate
			};
			// The client's own timeout is disabled so that TimeoutMs, applied per call in Send, is
			// the only time limit.
			m_client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan };
		}

		public void SetTrustUnsignedSSL(bool trust)
		{
			m_trustUnsignedSSL = trust;
		}

		public void SetCertificatePins(List<Tuple<string, string>> certificatePins)
		{
			// Null becomes an empty list, so ValidateCertificate can always filter it.
			m_certificatePins = certificatePins ?? new List<Tuple<string, string>>();
		}

		public async Task<RestReply<T>> Send<T>(RestRequest request) where T : class
		{
			using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(request.CancelToken))
			{
				// Linked to the caller's token, so either the caller or the timeout ends the call;
				// ErrorReply tells them apart.
				timeout.CancelAfter(TimeoutMs);
				try
				{
					using (var response = await m_client.SendAsync(CreateMessage(request), timeout.Token).ConfigureAwait(false))
					{
						var reply = CreateReply<T>(response);
						// The body is kept as raw bytes; Object is not set here.
						reply.Content = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
						return reply;
					}
				}
				catch (Exception ex)
				{
					return ErrorReply<T>(ex, request.CancelToken);
				}
			}
		}

		public async Task<RestReply<string>> DownloadFile(RestRequest request, string path, Action<long, long> progessCallback)
		{
			try
			{
				// ResponseHeadersRead lets the body be streamed to the file instead of buffered.
				// Only the caller's token cancels it; TimeoutMs is not applied here.
				using (var response = await m_client.SendAsync(CreateMessage(request), HttpCompletionOption.ResponseHeadersRead, request.CancelToken).ConfigureAwait(false))
				{
					var reply = CreateReply<string>(response);
					if (!reply.Success)
					{
						return reply;
					}

					// -1 when the server sends no Content-Length, so the callback's total is then
					// unknown.
					long total = response.Content.Headers.ContentLength ?? -1;
					long done = 0;
					// At least one byte, since a zero-length buffer would make ReadAsync return 0
					// and end the loop at once.
					var buffer = new byte[Math.Max(1, DownloadChunkSize)];
					using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
					using (var output = File.Create(path))
					{
						int read;
						while ((read = await input.ReadAsync(buffer, 0, buffer.Length, request.CancelToken).ConfigureAwait(false)) > 0)
						{
							await output.WriteAsync(buffer, 0, read, request.CancelToken).ConfigureAwait(false);
							done += read;
							// Called after each write with the running byte count; each read
							// yields at most DownloadChunkSize bytes.
							progessCallback?.Invoke(done, total);
						}
					}

					reply.Object = path;
					return reply;
				}
			}
			catch (Exception ex)
			{
				return ErrorReply<string>(ex, request.CancelToken);
			}
		}

		private HttpRequestMessage CreateMessage(RestRequest request)
		{
			var message = new HttpRequestMessage(new HttpMethod(request.Method.ToString()), request.Route);
			string contentType = null;
			if (request.Headers != null)
			{
				foreach (var header in request.Headers)
				{
					// Content-Type is a content header and cannot go on the request headers, so it
					// is held for the body.
					if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
					{
						contentType = header.Value;
					}
					else
					{
						message.Headers.TryAddWithoutValidation(header.Key, header.Value);
					}
				}
			}

			if (!CanUseCache)
			{
				message.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
			}

			// Without a body, any Content-Type from the headers is dropped.
			if (request.BodyText != null)
			{
				message.Content = new StringContent(request.BodyText, Encoding.UTF8);
				// StringContent adds its own text/plain type, which is removed so the held value,
				// or application/json, is the only one.
				message.Content.Headers.Remove("Content-Type");
				message.Content.Headers.TryAddWithoutValidation("Content-Type", contentType ?? "application/json");
			}

			return message;
		}

		private static RestReply<T> CreateReply<T>(HttpResponseMessage response) where T : class
		{
			var headers = new Dictionary<string, string>();
			foreach (var header in response.Headers.Concat(response.Content.Headers))
			{
				// Multiple values are joined with commas; a content header with the same key as a
				// response header replaces it.
				headers[header.Key] = string.Join(",", header.Value);
			}

			return new RestReply<T>
			{
				Code = (int)response.StatusCode,
				Message = response.ReasonPhrase,
				Headers = headers
			};
		}

		private RestReply<T> ErrorReply<T>(Exception ex, CancellationToken callerToken) where T : class
		{
			// Checked first, because a pin failure surfaces as a network exception. Clearing it
			// keeps it from applying to the next error.
			if (m_pinFailed)
			{
				m_pinFailed = false;
				return RestReply<T>.CreateSSLCertificatePinningError(ex.Message);
			}

			if (ex is OperationCanceledException)
			{
				// Example: caller's token still live and TimeoutMs elapsed gives TimedOut; caller
				// cancelled gives Canceled.
				return callerToken.IsCancellationRequested ? RestReply<T>.CreateCanceled(ex) : RestReply<T>.CreateTimedOut(ex);
			}

			if (ex is HttpRequestException)
			{
				return RestReply<T>.CreateErrorReply(RestError.NetworkError, ex.Message);
			}

			return new RestReply<T>().SetUnknownError(ex);
		}

		/// <summary>
		/// A host with pins accepts only a certificate whose public key's SHA-256, in base64, is
		/// pinned; other hosts need a valid chain unless unsigned certificates are trusted.
		/// </summary>
		private bool ValidateCertificate(HttpRequestMessage message, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// Host names are compared without case; for a pinned host the chain errors are not
			// consulted.
			var pins = m_certificatePins.Where(p => string.Equals(p.Item1, message.RequestUri.Host, StringComparison.OrdinalIgnoreCase)).ToList();
			if (pins.Count > 0)
			{
				// Hashes the certificate's SubjectPublicKeyInfo, not the whole certificate, so a
				// reissued certificate with the same key still matches.
				var hash = Convert.ToBase64String(SHA256.HashData(certificate.PublicKey.ExportSubjectPublicKeyInfo()));
				m_pinFailed = !pins.Any(p => p.Item2 == hash);
				return !m_pinFailed;
			}

			return m_trustUnsignedSSL || errors == SslPolicyErrors.None;
		}

		public void Dispose()
		{
			// Disposing the HttpClient also disposes the handler it was built with.
			m_client.Dispose();
		}
	}
}

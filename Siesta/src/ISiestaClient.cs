/*
 * Declares the contract for an asynchronous REST client that is released through IDisposable. It
 * combines settable connection state, serializer and router registration, credentials and cookies,
 * and one group of overloads per HTTP verb, each returning a task of RestReply. Within a verb, the
 * overloads vary in three ways: an explicit route string or a request object, an optional
 * CancellationToken, and, for verbs that carry a body, a pre-serialised string body with its
 * content type. Send takes a fully built RestRequest directly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Siesta {
	/// <summary>
	/// The overloads without a token and without a route are shorthand for Send, with the route
	/// taken from a registered router.
	/// </summary>
	public interface ISiestaClient : IDisposable {
		bool IsLiteVersion { get; }

		int TimeoutMs { get; set; }
		Uri BaseUri { get; set; }
		bool DeserialiseOnError { get; set; }
		bool HasConnection { get; set; }
		CookieContainer Cookies { get; set; }
		string[] BlockedApiEndpoints { get; set; }
		/// <summary>
		/// With makeDefault false the serializer is added without replacing the one used when no
		/// content type is chosen.
		/// </summary>
		void RegisterSerializer(ISiestaSerializer serializer, bool makeDefault = false);
		/// <summary>
		/// The request-object overloads need a router registered here first, because they carry no
		/// route of their own.
		/// </summary>
		void RegisterRouter(ISiestaRouter router);
		void SetAuthentication(string username, string password);
		void SetAuthentication(string username, string password, Uri host);
		void ClearAuthentication();
		void ClearAuthentication(Uri host);
		void ClearCookies();
		/// <summary>
		/// Any caller compiling against this method gets a warning telling them to pass the trust
		/// setting through the constructor instead.
		/// </summary>
		[Obsolete("Use constructor param")]
		void SetTrustUnsignedSSL(bool trust);
		void SetBaseUri(Uri uri, List<Tuple<string, string>> certificatePins);
		/// <summary>
		/// The class constraint means reply types here and on every verb overload must be reference
		/// types; Head and DownloadFile fix the reply type to string instead.
		/// </summary>
		Task<RestReply<T>> Send<T>(RestRequest request) where T : class;
		Task<RestReply<T>> Get<T>(string route) where T : class;
		Task<RestReply<T>> Get<T>(object request) where T : class;
		Task<RestReply<T>> Get<T>(string route, CancellationToken ct) where T : class;
		Task<RestReply<T>> Get<T>(object request, CancellationToken ct) where T : class;
		Task<RestReply<string>> Head(string route);
		Task<RestReply<string>> Head(object request);
		Task<RestReply<string>> Head(string route, CancellationToken ct);
		Task<RestReply<string>> Head(object request, CancellationToken ct);
		Task<RestReply<T>> Post<T>(string route, object request) where T : class;
		/// <summary>
		/// Takes the body as already-serialised text, so the caller names its content type rather
		/// than relying on a registered serializer.
		/// </summary>
		Task<RestReply<T>> Post<T>(string route, string request, string contentType) where T : class;
		Task<RestReply<T>> Post<T>(object request) where T : class;
		Task<RestReply<T>> Post<T>(string route, object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Post<T>(string route, string request, string contentType, CancellationToken ct) where T : class;
		Task<RestReply<T>> Post<T>(object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Put<T>(string route, object request) where T : class;
		Task<RestReply<T>> Put<T>(string route, string request, string contentType) where T : class;
		Task<RestReply<T>> Put<T>(object request) where T : class;
		Task<RestReply<T>> Put<T>(string route, object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Put<T>(string route, string request, string contentType, CancellationToken ct) where T : class;
		Task<RestReply<T>> Put<T>(object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Patch<T>(string route, object request) where T : class;
		Task<RestReply<T>> Patch<T>(string route, string request, string contentType) where T : class;
		Task<RestReply<T>> Patch<T>(object request) where T : class;
		Task<RestReply<T>> Patch<T>(string route, object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Patch<T>(string route, string request, string contentType, CancellationToken ct) where T : class;
		Task<RestReply<T>> Patch<T>(object request, CancellationToken ct) where T : class;
		/// <summary>
		/// Besides Get and Head, Delete is the only verb with a route-only overload; Post, Put and
		/// Patch always take a request.
		/// </summary>
		Task<RestReply<T>> Delete<T>(string route) where T : class;
		Task<RestReply<T>> Delete<T>(string route, object request) where T : class;
		Task<RestReply<T>> Delete<T>(string route, string request, string contentType) where T : class;
		Task<RestReply<T>> Delete<T>(object request) where T : class;
		Task<RestReply<T>> Delete<T>(string route, object request, CancellationToken ct) where T : class;
		Task<RestReply<T>> Delete<T>(string route, string request, string contentType, CancellationToken ct) where T : class;
		Task<RestReply<T>> Delete<T>(object request, CancellationToken ct) where T : class;
		/// <summary>
		/// The progress callback gets the bytes written so far, then the total length (-1 when the
		/// server gives none), as SiestaHttpClient reports them.
		/// </summary>
		Task<RestReply<string>> DownloadFile(string route, string path, CancellationToken ct, Action<long, long> progressCallback);
		/// <summary>
		/// These shorter overloads drop the token, the callback or both; progress is reported only
		/// through overloads that take the callback.
		/// </summary>
		Task<RestReply<string>> DownloadFile(string route, string path, CancellationToken ct);
		Task<RestReply<string>> DownloadFile(string route, string path, Action<long, long> progressCallback);
		Task<RestReply<string>> DownloadFile(string route, string path);
	}
}

using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace Siesta {
    /// <summary>
    /// Sends requests through the ISiestaSend, adding stored auth, cookies, Accept and
    /// Accept-Encoding headers. Failures come back as negative reply codes: -1 for a blocked
    /// endpoint or a disposed sender, -5 for no network, -2 when the send throws, -6 when the body
    /// can't be handled.
    /// </summary>
    public class SiestaClient : SiestaClientBase {
        public SiestaClient (ISiestaSend send) : this (send, new SiestaNullLogger()) {}

        public SiestaClient (ISiestaSend send, ISiestaLogger logger) : base(send) {
            Log.SetLogger(logger);
        }

        public override void SetAuthentication (string username, string password) {
            if (BaseUri == null || string.IsNullOrEmpty (BaseUri.Host))
                throw new ArgumentException ("Invalid BaseURI");

            SetAuthentication (username, password, BaseUri);
        }

        public override void SetAuthentication (string username, string password, Uri host) {
            // Basic credentials are "user:password" in UTF-8, then base64; "a" and "b" give
            // "YTpi".
            var credentials = Convert.ToBase64String (Encoding.UTF8.GetBytes (String.Format ("{0}:{1}", username, password)));
            SetAuthenticationHeader ("Basic", credentials, host);
        }

        public override void SetAuthenticationHeader(string type, string token) {
            if (BaseUri == null || string.IsNullOrEmpty (BaseUri.Host))
                throw new ArgumentException ("Invalid BaseURI");

            SetAuthenticationHeader (type, token, BaseUri);
        }

        public override void SetAuthenticationHeader(string type, string token, Uri host) {
            // Keyed by host name alone, so every scheme and port on one host shares an entry, and
            // a later call replaces the earlier one.
            m_authMap [host.Host] = String.Format ("{0} {1}", type, token);
        }

        public override void ClearAuthentication()
        {
            if (BaseUri == null || string.IsNullOrEmpty (BaseUri.Host))
                throw new ArgumentException ("Invalid BaseURI");

            ClearAuthentication (BaseUri);
        }

        public override void ClearAuthentication(Uri host)
        {
            m_authMap.Remove (host.Host);
        }

        public override void ClearCookies () {
            var cookies = Cookies.GetCookies (BaseUri);
            foreach (Cookie c in cookies) {
                c.Expires = DateTime.Now.Subtract (TimeSpan.FromDays (1));
            }
        }
        
        public override void SetTrustUnsignedSSL(bool trust)
        {
            m_send.SetTrustUnsignedSSL(trust);
        }

        private ISiestaSerializer GetSerializer (RestRequest request) {
            string ctype = null;
            // Only these two spellings are looked up; any other casing falls back to the default
            // serializer.
            if (! request.Headers.TryGetValue("Content-Type", out ctype))
                request.Headers.TryGetValue("content-type", out ctype);

            if (ctype != null) {
                try {
                    // An unregistered content type makes the indexer throw, and that is reported
                    // as NotSupportedException.
                    return m_serializers[ctype];
                }
                catch (Exception) {
                    throw new NotSupportedException (String.Format ("No handler found for Content Type: {0}", ctype));
                }
            }
            else {
                return m_defaultSerializer;
            }
        }

        public override async Task<RestReply<T>> Send<T>(RestRequest request) {

            // set base uri
            SetFullRoute(request);

            // Runs before the network check, so a retired endpoint answers -1 even when offline.
            if (IsApiEndpointBlocked(request.Route))
                return new RestReply<T> {Code = -1, Message = "API endpoint is no longer supported"};
            
            if (!HasConnection) {          
                await Task.Delay(500).ConfigureAwait(false);
                Log.Error("RESTCLIENT: {0}, [{1}] {2}", "No network found on device", request.Method.ToString(), request.Route);
                return new RestReply<T> {Code = (int)RestError.ConnectionError, Message = "Network disconnected"};
            }

            // Must precede GetSerializer and the header defaults, which all read Headers.
            if (request.Headers == null) 
                request.Headers = new Dictionary<string, string>();

            var host = new Uri(request.Route).Host;
            // An Authorization header set by the caller wins over the stored one.
            if (!request.Headers.ContainsKey ("Authorization") && m_authMap.ContainsKey(host)) {
                request.Headers["Authorization"] = m_authMap[host];
            }

            // Chosen before the body is serialised, so the request's Content-Type picks both the
            // body format and the default Accept.
            ISiestaSerializer serializer = GetSerializer (request);

            // Set default Accept
            if (!request.Headers.ContainsKey ("Accept")) {
                request.Headers["Accept"] = serializer.ContentType;
            }

            // Set accepted encoding as gzip
            if (!request.Headers.ContainsKey ("Accept-Encoding")) {
                request.Headers["Accept-Encoding"] = "gzip";
            }

            // Add cookies
            if (!request.Headers.ContainsKey ("Cookie")) {
                var cookie_header = Cookies.GetCookieHeader(new Uri(request.Route));
                if (! string.IsNullOrEmpty(cookie_header))
                    request.Headers["Cookie"] = cookie_header;
            }

            // Don't forget to serialise the body content if present
            if (request.BodyText == null && request.BodyObject != null) {
                request.BodyText = serializer.Serialize (request.BodyObject);
                request.Headers ["Content-Type"] = serializer.ContentType;
            }

            if (m_send == null) {
                return new RestReply<T> () {
                    Code = -1,
                    Message = "ISiestaSend has been disposed"
                };
            }

            DateTime sentAt = DateTime.UtcNow;
            RestReply<T> reply;

            try {
                reply = await m_send.Send<T> (request).ConfigureAwait(false);
            }
            catch (Exception e) {
                Log.Error (e);
                return new RestReply<T> () {
                    Code = (int)RestError.UnknownError,
                    Message = String.Format ("{0}, {1}", e.Message, e.InnerException != null? e.InnerException.Message : "N/A")
                };
            }

            DateTime receivedAt = DateTime.UtcNow;
            // Wall time around the send only; the cast truncates, so 1234.9 ms gives 1234.
            reply.ResponseMs = (int)(receivedAt - sentAt).TotalMilliseconds;

            // Check for cookies
            if (reply.Headers != null) {
                // Both spellings are checked because the header dictionary may be case-sensitive.
                if (reply.Headers.ContainsKey ("Set-Cookie"))
                    SetCookies (new Uri (request.Route), reply.Headers["Set-Cookie"]);
                if (reply.Headers.ContainsKey ("set-cookie"))
                    SetCookies (new Uri (request.Route), reply.Headers["set-cookie"]);
            }

            // Handle content
            if (reply.Success || DeserialiseOnError) {

                // An Object already filled in by the sender is kept.
                if (reply.Content != null && reply.Object == null) {

                    ISiestaSerializer handler = GetHandler(reply.MediaType);

                    // string and byte[] targets skip the handler, whatever the media type.
                    if (typeof(T) == typeof(string)) {
                        reply.Object = Encoding.UTF8.GetString (reply.Content, 0, reply.Content.Length) as T;
                    }
                    else if (typeof(T) == typeof(byte[])) {
                        reply.Object = reply.Content as T;
                    } 
                    else if (handler != null) {

                        try {
                            var serialised = Encoding.UTF8.GetString (reply.Content, 0, reply.Content.Length);
                            reply.Object = handler.Deserialize<T> (serialised);
                        } catch (Exception e) {
                            reply.Message = String.Format ("{0}, {1}", e.Message, e.InnerException != null? e.InnerException.Message : "N/A");
                            reply.Code = (int)RestError.UnhandledContent;
                            Log.Error ("RESTCLIENT: {0}, [{1}] {2}", reply.Message, request.Method.ToString(), request.Route);
                        }
                    } 
                    else if (reply.Code != 204) {
                        reply.Code = (int)RestError.UnhandledContent;
                        reply.Message = String.Format ("Unknown content type {0}", reply.MediaType);   
                    }   
                }
            }

            return reply;
        }

        private bool IsApiEndpointBlocked(string requestRoute)
        {
            // Substring match on the lowercased path, so entries must be lowercase; "/v1/x" also
            // blocks "/api/v1/x/y".
            var absoluteRoute = new Uri(requestRoute).AbsolutePath.ToLower();
            return BlockedApiEndpoints != null && BlockedApiEndpoints.Any(absoluteRoute.Contains); 
        }

        protected virtual void SetCookies (Uri route, string cookieHeader)
        {
            Cookies.SetCookies (route, cookieHeader);
        }
    }
}

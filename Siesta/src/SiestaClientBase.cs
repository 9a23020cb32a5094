using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Siesta.Routers;
using Siesta.Serializers;

namespace Siesta
{
    /// <summary>
    /// Contract for a Rest client
    /// </summary>
    public abstract class SiestaClientBase : IDisposable, ISiestaClient
    {
        // REST interface class
        protected ISiestaSend m_send;

        protected Dictionary<string, string> m_authMap = new Dictionary<string, string>();

        // Serializers and routers
        protected Dictionary<string, ISiestaSerializer> m_serializers;

        /// <summary>
        /// Order is significant: GetRoute uses the first router that returns a non-null route.
        /// </summary>
        protected List<ISiestaRouter> m_routers;

        // Default serializer - JSON
        protected ISiestaSerializer m_defaultSerializer;

        protected CookieContainer m_cookieContainer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="send">Send object</param>
        public SiestaClientBase(ISiestaSend send)
        {
            Disposed = false;
            m_send = send;
            // The serializer map and router list must exist before Setup runs at the end of the
            // constructor, because Setup registers into them.
            m_serializers = new Dictionary<string, ISiestaSerializer>();
            m_routers = new List<ISiestaRouter>();
            m_cookieContainer = new CookieContainer();
            BaseUri = new Uri("http://localhost");
            HasConnection = true;
            // send must not be null here: the TimeoutMs setter writes straight to it, unlike
            // DownloadChunkSize, which checks for null. 30000 ms is 30 seconds.
            TimeoutMs = 30000;
            // Setup is virtual and runs from this base constructor, before any derived constructor
            // body. An override cannot rely on fields a derived constructor assigns, so everything
            // Setup needs must be set above this point.
            DownloadChunkSize = 1000000;

            // Setup just gets overridden
            Setup(send);
        }

        #region REST IClient

        /// <summary>
        /// Allow setting authorization for the rest client
        /// Note: Not all implementations support this - see inherited classes
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        public abstract void SetAuthentication(string username, string password);

        /// <summary>
        /// Sets authentication on a per host basis
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="host">Host of server</param>
        public abstract void SetAuthentication(string username, string password, Uri host);

        /// <summary>
        /// Sets the Authentication header value for use with Auth-Token and OAuth header authentication schemes
        /// </summary>
        /// <param name="type">Authentication header scheme</param>
        /// <param name="token">Token/value</param>
        public abstract void SetAuthenticationHeader(string type, string token);

        /// <summary>
        /// Sets the Authentication header value for use with Auth-Token and OAuth header authentication schemes on a per host basis
        /// </summary>
        /// <param name="type">Authentication header scheme</param>
        /// <param name="token">Token/value</param>
        /// <param name="host">Host of server</param>
        public abstract void SetAuthenticationHeader(string type, string token, Uri host);

        /// <summary>
        /// Removes Authentication header
        /// </summary>
        public abstract void ClearAuthentication();

        /// <summary>
        /// Removes Authentication for host
        /// </summary>
        public abstract void ClearAuthentication(Uri host);

        /// <summary>
        /// Removes all stored cookies
        /// </summary>
        public abstract void ClearCookies();

        /// <summary>
        /// Sets property to trust unsigned SSL certificates or not
        /// Implementation required to work on apple devices - NSUrlSessionHandler does not handle this well
        /// </summary>
        /// <param name="trust">Trust setting</param>
        public abstract void SetTrustUnsignedSSL(bool trust);

        /// <summary>
        /// Sends the specified request.
        /// </summary>
        /// <returns>The rest reply task.</returns>
        /// <param name="request">Rest request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public abstract Task<RestReply<T>> Send<T>(RestRequest request) where T : class;
        #endregion

        public bool IsLiteVersion => false;

        /// <summary>
        /// Request timeout in ms (<see cref="ISiestaClient.TimeoutMs" />)
        /// </summary>
        /// <value>The timeout in ms.</value>
        public virtual int TimeoutMs 
        { 
            get
            {
                // There is no null check here, so reading or writing after Dispose throws
                // NullReferenceException.
                return m_send.TimeoutMs;
            }
            set
            { 
                m_send.TimeoutMs = value;
            }
        }

        /// <summary>
        /// Chunk Download Size.
        /// </summary>
        public virtual int DownloadChunkSize
        {
            // After Dispose, the getter returns 0 and the setter is silently ignored.
            get { return m_send != null ? m_send.DownloadChunkSize : 0;     }
            set { if(m_send != null) m_send.DownloadChunkSize = value; }
        }

        /// <summary>
        /// Gets or sets the base URI
        /// </summary>
        /// <value>The base URI</value>
        
        Uri _baseUri;
        public virtual Uri BaseUri
        {
            get
            {
                // GetPath reads AbsoluteUri from this value, so it must not be null once requests
                // are routed.
                return _baseUri;
            }

            // The constructor and SetBaseUri still assign through this setter.
            [SetterObsolete("Setter is obsolete use SetBaseUri(Uri uri, List<Tuple<string, string>> certificatePins) instead")]
            set
            {
                _baseUri = value;
            }
        }

        /// <summary>
        /// Gets or sets whether model should be deseriailized on error
        /// </summary>
        /// <value><c>true</c> if deserialise on error; otherwise, <c>false</c>.</value>
        public virtual bool DeserialiseOnError { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has connection.
        /// This is a property to control whether a service has connection or throws exception
        /// while the library is under test
        /// </summary>
        /// <value><c>true</c> if this instance has connection; otherwise, <c>false</c>.</value>
        public virtual bool HasConnection { get; set; }

        /// <summary>
        /// Test properties
        /// </summary>
        public virtual bool TestProperty { get; set; }

        // Cookies
        public virtual CookieContainer Cookies
        {
            get => m_cookieContainer;
            set => m_cookieContainer = value;
        }

        /// <summary>
        /// Gets or sets the blocked API endpoints
        /// </summary>
        public string[] BlockedApiEndpoints { get; set; }

        /// <summary>
        /// Derived classes can read this flag but only Dispose sets it.
        /// </summary>
        protected bool Disposed { get; private set; }
        #region IDisposable

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already run, so the finalizer, if a derived class declares one, is not
            // needed.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so disposing twice is harmless.
            if (Disposed)
            {
                return;
            }

            // When disposing is false, the send object is left alone. Managed objects may already
            // have been finalized on that path.
            if (disposing && m_send != null)
            {
                // free managed resources
                m_send.Dispose();
                // Clearing the field makes Disposed-state access visible. Members that use m_send
                // without a check then throw NullReferenceException.
                m_send = null;
            }

            // The flag is set on both paths, so a later Dispose(true) after a finalizer pass does
            // nothing.
            Disposed = true;
        }

        // Add serializers and deserializers - override in inherited classes to add/remove
        // serializers and deserializers
        protected virtual void Setup(ISiestaSend send)
        {
            // JSON serializer
            InternalRegisterSerializer(new SerializerJson(), true);

            // XML serializer
            InternalRegisterSerializer(new SerializerTextXml());
            // Registration order matters only where two serializers claim the same content type.
            // JSON stays the default because it is the only one registered with makeDefault.
            InternalRegisterSerializer(new SerializerApplicationXml());

            // HTML serializer
            InternalRegisterSerializer(new SerializerTextHtml());

            // WWW Form serializer
            InternalRegisterSerializer(new SerializerWWWForm());

            // default router
            InternalRegisterRouter(new RouterDefault());

            // consortium router
            InternalRegisterRouter(new RouterConsortium());
        }

        /// <summary>
        /// Register a serializer
        /// </summary>
        public virtual void RegisterSerializer(ISiestaSerializer serializer, bool makeDefault = false)
        {
            InternalRegisterSerializer(serializer, makeDefault);
        }

        /// <summary>
        /// Internals the register serializer.
        /// </summary>
        /// <param name="serializer">Serializer.</param>
        protected virtual void InternalRegisterSerializer(ISiestaSerializer serializer, bool makeDefault = false)
        {
            // ContentType may list several types separated by ';', and each becomes its own key.
            // For example, "text/xml;application/xml" maps both types to this serializer. Parts
            // are not trimmed, so a space after ';' stays in the key. A null ContentType throws
            // NullReferenceException.
            var cts = serializer.ContentType.Split(new []{ ';' }); 
            if (cts != null)
            {
                foreach (string ct in cts)
                {
                    // The indexer overwrites, so the last serializer registered for a type wins
                    // every later lookup by that key.
                    m_serializers[ct] = serializer;
                }

                if (makeDefault)
                {
                    // The default is held as the serializer object, not a content type, so later
                    // overwriting its keys leaves the default unchanged.
                    m_defaultSerializer = serializer;
                }
            }
        }

        /// <summary>
        /// Register a router
        /// </summary>
        public virtual void RegisterRouter(ISiestaRouter router)
        {
            InternalRegisterRouter(router);
        }

        /// <summary>
        /// Internals the register router.
        /// </summary>
        /// <param name="router">Router.</param>
        protected virtual void InternalRegisterRouter(ISiestaRouter router)
        {
            // The list position is the priority. Duplicates are not checked, and a router added
            // twice is asked twice.
            m_routers.Add(router);
        }

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <returns>The file task.</returns>
        /// <param name="route">URI to file.</param>
        /// <param name="path">Destination.</param>
        /// <param name="ct">Cancel token.</param>
        /// <param name="progressCallback">Track progress.</param>
        public Task<RestReply<string>> DownloadFile(
            string route, string path,
            CancellationToken ct, Action<long,long> progressCallback)

        {
            // Downloads resolve the route with GetPath directly, because the request does not go
            // through SetFullRoute. Request parameters and header attributes are therefore not
            // applied.
            var uri = GetPath(route);

            // Prepare request
            var request = new RestRequest
            {
                Method = RestMethod.GET,
                Route  = uri,
                CancelToken = ct
            };

            // This bypasses Send<T>, so nothing an override does in Send applies to downloads. It
            // throws NullReferenceException after Dispose.
            return m_send.DownloadFile(request, path, progressCallback);
        }

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <returns>The file task.</returns>
        /// <param name="route">URI to file.</param>
        /// <param name="path">Destination.</param>
        /// <param name="ct">Cancel token.</param>
        public Task<RestReply<string>> DownloadFile(string route, string path, CancellationToken ct)
        {
            // A null callback means no progress is reported to the caller.
            return DownloadFile(route, path, ct, null);
        }

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <returns>The file task.</returns>
        /// <param name="route">URI to file.</param>
        /// <param name="path">Destination.</param>
        /// <param name="progressCallback">Track progress.</param>
        public Task<RestReply<string>> DownloadFile(string route, string path, Action<long,long> progressCallback)
        {
            var uri = GetPath(route);

            // Prepare request
            var request = new RestRequest
            {
                Method = RestMethod.GET,
                Route = uri
            };

            return m_send.DownloadFile(request, path, progressCallback);
        }

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <returns>The file task.</returns>
        /// <param name="route">URI to file.</param>
        /// <param name="path">Destination.</param>
        public Task<RestReply<string>> DownloadFile(string route, string path)
        {
            // The null binds to the Action overload, because CancellationToken is a struct and
            // cannot take null.
            return DownloadFile(route, path, null);
        }

        /// <summary>
        /// Gets the specified route.
        /// </summary>
        /// <returns>The specified task</returns>
        /// <param name="route">Rest endpoint</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Get<T>(string route) where T : class
        {
            // Simple GET request
            var request = new RestRequest
            {
                Method = RestMethod.GET,
                Route = route
            };

            // The route is stored as given and is not run through GetPath here.
            return Send<T>(request);
        }

        /// <summary>
        /// Gets the specified route.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="request">Rest request object</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Get<T>(object request) where T : class
        {
            // Simple GET request
            var route = GetRoute(request, RestMethod.GET);
            // The route is resolved here, not left to SetFullRoute, because a GET carries no
            // BodyObject for SetFullRoute to route from. The request object supplies only the
            // route and its header attributes and is never sent. GetRoute can throw before any
            // Task is returned.
            var req = new RestRequest
            {
                Method = RestMethod.GET,
                Route = route,
                Headers = GetHeaders(request)
            };

            // This may throw from GetRoute before Send is reached.
            return Send<T>(req);
        }

        /// <summary>
        /// Gets the specified route.
        /// </summary>
        /// <returns>The specified task</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Get<T>(string route, CancellationToken ct) where T : class
        {
            // Simple GET request
            var request = new RestRequest
            {
                Method = RestMethod.GET,
                Route = route,
                CancelToken = ct
            };

            return Send<T>(request);
        }

        /// <summary>
        /// Gets the specified route.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="request">Rest request object</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Get<T>(object request, CancellationToken ct) where T : class
        {
            // Simple GET request
            var route = GetRoute(request, RestMethod.GET);
            // This works like the overload above. An unmatched request throws from this call
            // instead of faulting the returned task.
            var req = new RestRequest
            {
                Method = RestMethod.GET,
                Route = route,
                CancelToken = ct,
                Headers = GetHeaders(request)
            };

            return Send<T>(req);
        }

        /// <summary>
        /// Gets the heads for specified route
        /// NOTE: Headers may require a handler on some platforms (BouncyCastle)
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="route">Rest endpoint</param>
        public Task<RestReply<string>> Head(string route)
        {
            // Simple HEAD request
            var request = new RestRequest
            {
                Method = RestMethod.HEAD,
                Route = route
            };

            return Send<string>(request);
        }

        /// <summary>
        /// Gets the heads for specified route.
        /// This method uses a router to create a route from the request object.
        /// NOTE: HEAD requests return no content deserialisation will not be performed 
        /// and error messages will be limited
        /// NOTE: Headers may require a handler on some platforms (BouncyCastle)
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="request">Rest request object</param>
        public Task<RestReply<string>> Head(object request)
        {
            // Simple HEAD request
            var route = GetRoute(request, RestMethod.HEAD);
            // The request object supplies only the route and headers. No body is sent.
            var req = new RestRequest
            {
                Method = RestMethod.HEAD,
                Route = route,
                Headers = GetHeaders(request)
            };

            return Send<string>(req);
        }

        /// <summary>
        /// Gets the heads for specified route
        /// NOTE: Headers may require a handler on some platforms (BouncyCastle)
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="ct">Cancel token for this request</param>
        public Task<RestReply<string>> Head(string route, CancellationToken ct)
        {
            // Simple HEAD request
            var request = new RestRequest
            {
                Method = RestMethod.HEAD,
                Route = route,
                CancelToken = ct
            };

            return Send<string>(request);
        }

        /// <summary>
        /// Gets the heads for specified route.
        /// This method uses a router to create a route from the request object.
        /// NOTE: HEAD requests return no content deserialisation will not be performed 
        /// and error messages will be limited
        /// NOTE: Headers may require a handler on some platforms (BouncyCastle)
        /// </summary>
        /// <returns>The specified rest reply.</returns>
        /// <param name="request">Rest request object</param>
        /// <param name="ct">Cancel token for this request</param>
        public Task<RestReply<string>> Head(object request, CancellationToken ct)
        {
            // Simple HEAD request
            var route = GetRoute(request, RestMethod.HEAD);
            var req = new RestRequest
            {
                Method = RestMethod.HEAD,
                Route = route,
                CancelToken = ct,
                Headers = GetHeaders(request)
            };

            return Send<string>(req);
        }

        /// <summary>
        /// Posts the specified request to the supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(string route, object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                Route = route,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Posts the specified request to the supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(string route, string request, string contentType) where T : class
        {
            // Only Content-Type is set. No header attributes are read, because the body is already
            // text.
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                Route = route,
                BodyText = request,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Posts the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(object request) where T : class
        {
            // Route is left empty so SetFullRoute can derive it from BodyObject through the
            // routers.
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Posts the specified request to the supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(string route, object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                Route = route,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Posts the specified request to the supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(string route, string request, string contentType, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                Route = route,
                BodyText = request,
                CancelToken = ct,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Posts the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Post<T>(object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.POST,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Put the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(string route, object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                Route = route,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Put the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(string route, string request, string contentType) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                Route = route,
                BodyText = request,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Put the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Put the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(string route, object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                Route = route,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Put the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(string route, string request, string contentType, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                Route = route,
                BodyText = request,
                CancelToken = ct,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Put the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Put<T>(object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PUT,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Patch the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(string route, object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                Route = route,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Patch the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(string route, string request, string contentType) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                Route = route,
                BodyText = request,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Patch the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Patch the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(string route, object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                Route = route,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Patch the specified request to supplied route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(string route, string request, string contentType, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                Route = route,
                BodyText = request,
                CancelToken = ct,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Patch the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Patch<T>(object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.PATCH,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Deletes the specified route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(string route) where T : class
        {
            // No body and no headers are attached. The route is used as given.
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                Route = route,
            });
        }

        /// <summary>
        /// Deletes the specified route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(string route, object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                Route = route,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Deletes the specified route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(string route, string request, string contentType) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                Route = route,
                BodyText = request,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Deletes the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(object request) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                BodyObject = request,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Deletes the specified route
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(string route, object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                Route = route,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Deletes the specified route.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="route">Rest endpoint</param>
        /// <param name="request">REST request object.</param>
        /// <param name="contentType">Content type</param>
        /// <param name="ct">Cancel token for this request</param>
        /// <typeparam name="T">REST response type</typeparam>
        public Task<RestReply<T>> Delete<T>(string route, string request, string contentType, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                Route = route,
                BodyText = request,
                CancelToken = ct,
                Headers = new Dictionary<string, string>()
                {
                    { "Content-Type" , contentType }
                }
            });
        }

        /// <summary>
        /// Deletes the specified request.
        /// This method uses a router to create a route from the request object.
        /// The request is automatically serialises and deserialises to and from the client default serialiser.
        /// </summary>
        /// <returns>The specified task.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">REST response type</typeparam>
        /// <param name="ct">Cancel token for this request</param>
        public Task<RestReply<T>> Delete<T>(object request, CancellationToken ct) where T : class
        {
            return Send<T>(new RestRequest
            {
                Method = RestMethod.DELETE,
                BodyObject = request,
                CancelToken = ct,
                Headers = GetHeaders(request)
            });
        }

        /// <summary>
        /// Sets default serializer to use
        /// </summary>
        /// <param name="contentType"></param>
        public bool SetDefaultSerializer(string contentType)
        {
            // The match is exact and case-sensitive against the keys split from ContentType. On
            // false, the current default is left as it was.
            if (m_serializers.ContainsKey(contentType))
            {
                m_defaultSerializer = m_serializers[contentType];
                // Only the default changes. The keyed serializers are untouched.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the route.
        /// </summary>
        /// <returns>The route.</returns>
        /// <param name="request">Request.</param>
        /// <param name="method">Method.</param>
        protected virtual string GetRoute(object request, RestMethod method)
        {
            string route = null;
            // Routers are tried in registration order, and the first non-null route stops the
            // search. The built-in routers come first, so a registered router only sees requests
            // they return null for.
            foreach (var r in m_routers)
            {
                route = r.GetRoute(request, method);
                if (route != null)
                    break;
            }

            if (route == null)
            {
                // The message names only the method, not the request type that failed to route.
                throw new KeyNotFoundException(string.Format("Routing for method '{0}' not found", method.ToString()));
            }

            // A route is only returned when some router produced a non-null value.
            return route;
        }

        protected virtual string GetPath(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return BaseUri.AbsoluteUri.TrimEnd('/');
            }

            if (path.StartsWith("http://") || path.StartsWith("https://"))
            {
                return path;
            }

            return $"{BaseUri.AbsoluteUri.TrimEnd('/')}/{path.TrimStart('/')}";
        }

        /// <summary>
        /// Gets the handler.
        /// </summary>
        /// <returns>The handler.</returns>
        /// <param name="contentType">Content type.</param>
        protected ISiestaSerializer GetHandler(string contentType)
        {
            ISiestaSerializer handler;
            // The null check comes first because TryGetValue throws ArgumentNullException on a
            // null key. An unknown or null content type returns null, and the caller chooses the
            // fallback.
            if (contentType != null && m_serializers.TryGetValue(contentType, out handler))
            {
                return handler;
            }

            return null;
        }

        /// <summary>
        /// Sets the full route.
        /// </summary>
        /// <param name="request">Request.</param>
        protected void SetFullRoute(RestRequest request)
        {
            // Route from message body
            if (request.BodyObject != null && string.IsNullOrEmpty(request.Route))
            {
                // Only an empty Route is filled from the body's routers, so an explicit route
                // always wins. GetRoute throws KeyNotFoundException when no router answers.
                request.Route = GetRoute(request.BodyObject, request.Method);
            }

            // Every route becomes absolute here. Call this once per request: a second pass leaves
            // an absolute route unchanged, but the parameters below would be appended again.
            request.Route = GetPath(request.Route);

            // Append parameters
            if (request.Parameters != null && request.Parameters.Count > 0)
            {
                // The separator is already appended, so the first pair has no leading '&'.
                bool first = true;
                var sb = new StringBuilder(request.Route);
                sb.Append(request.Route.Contains("?") ? "&" : "?");

                // Keys and values go in exactly as given, with no escaping, so they must already
                // be URL-encoded.
                foreach (var kvp in request.Parameters)
                {
                    if (first)
                    {
                        sb.AppendFormat("{0}={1}", kvp.Key, kvp.Value);
                        first = false;
                    }
                    else
                    {
                        sb.AppendFormat("&{0}={1}", kvp.Key, kvp.Value);
                    }
                }

                request.Route = sb.ToString();
            }
        }

        protected Dictionary<string,string> GetHeaders(object request)
        {
            // Method called from internal library, already performs null checks (but just incase)
            if (request == null)
                return null;

            // Attributes come from the runtime type, and inherit is true, so header fields
            // declared on base classes are included.
            var attributes = request.GetType().GetTypeInfo()
                                     .GetCustomAttributes(typeof(RestHeaderFieldAttribute), true);

            var headers = new Dictionary<string, string>();
            foreach (RestHeaderFieldAttribute attr in attributes)
            {
                // Add throws ArgumentException if two attributes share a Name, for example one on
                // a base class and one on the derived class.
                headers.Add(attr.Name, attr.Value);
            }

            // An empty dictionary is returned when the type has no header attributes. null is
            // returned only for a null request.
            return headers;
        }

        /// <summary>
        /// Set base Uri with certificate pins
        /// </summary>
        /// <param name="uri">Base URI</param>
        /// <param name="certificatePins">Certificates ((key, pin))</param>
        public void SetBaseUri(Uri uri, List<Tuple<string, string>> certificatePins)
        {
            // BaseUri is assigned before the pins. After Dispose, the base changes and the next
            // line then throws NullReferenceException.
            BaseUri = uri;
            m_send.SetCertificatePins(certificatePins);
        }
    }
}

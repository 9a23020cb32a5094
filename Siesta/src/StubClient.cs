using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Siesta
{
    /// <summary>
    /// A dummy class that simulates the serialization and response of our REST Api Service
    /// </summary>
    public class StubResponse<T>
    {
        /// <summary>
        /// Dictionary of header values that will be present in the response
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// Payload of the response the type can be anything.
        /// </summary>
        public T Body { get; set; }
    }

    /// <summary>
    /// The StubClient simulates a network request entirely in memory.
    /// The Request's parameters are used to determine which StubResponse to return, the response is loaded from one of
    /// a number of static Json files stored within the App's Assets directory.
    /// </summary>
    public class StubClient : ISiestaSend
    {
        /// <summary>
        /// The fake URI used for the stubbed API requests
        /// </summary>
        public const string STUB_BASE_URI = "stub:/";

        /// <summary>
        /// The source for the stubbed JSON response files
        /// </summary>
        private ISiestaFiles m_files;

        /// <summary>
        /// Create a new Stub client
        /// </summary>
        /// <param name="files">The Siesta files interface which knows how to load the stub files.</param>
        public StubClient(ISiestaFiles files)
        {
            m_files = files;
        }

        #region ISiestaSend properties and methods

        /// <summary>
        /// Gets the timeout in ms allowed when requesting a resource.
        /// </summary>
        /// <value>The timeout in ms.</value>
        public int TimeoutMs { get; set; }

        /// <summary>
        /// Gets the size of the chunks that should be requested from the server in bytes.
        /// </summary>
        /// <value>The size of the chunk in bytes.</value>
        public int DownloadChunkSize { get; set; }

        /// <summary>
        /// Allow caching responses
        /// </summary>
        /// <value><c>true</c> if Siesta can use the Caches to throw or retieve requests; otherwise, <c>false</c>.</value>
        public bool CanUseCache { get; set; }

        /// <summary>
        /// The StubClient doesn't have any sengitive resources that need disposal.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The stubbed requests can never fail a valid certificate, so there is no need to trust failing certificates.
        /// </summary>
        /// <param name="trust">If set to <c>true</c> trust.</param>
        public void SetTrustUnsignedSSL(bool trust)
        {
        }

        /// <summary>
        /// Sends the a Restful request generate a processed response to our API.
        /// </summary>
        /// <param name="request">The RestRequest object.</param>
        /// <typeparam name="T">The type of the object returned.</typeparam>
        public virtual async Task<RestReply<T>> Send<T>(RestRequest request) where T : class 
        {
            var response = new RestReply<T>();

            // simulate mobile lag
            await Task.Delay (500);

            // Every failure below, including a null route or a bad stub file, is caught and turned
            // into a 500 reply, so Send never throws.
            try
            {
                // strip off the stub base uri if present
                string route = request.Route;
                // StartsWith with one argument uses a culture-sensitive comparison.
                if (route.StartsWith(STUB_BASE_URI))
                {
                    // For example "stub:/users/5" becomes "users/5".
                    route = request.Route.Substring(STUB_BASE_URI.Length);
                }

                //generate a file name by replacing the forward slash in the request path the underscore and adding the file extension json
                string file = route.Trim(new char[]{'/'}).Replace('/', '_').Replace (":", "");
                // Drops any query string, so "users/5?x=1" and "users/5" map to the same stub
                // file, "users_5.json".
                file = file.Split(new char[]{ '?' })[0] + ".json";

                var path = string.Format("assets://StubData/{0}/{1}", request.Method.ToString (), file);

                // return 404 when there is no stub file for the request
                if (!m_files.Exists(path))
                {
                    // A missing stub is reported like a real HTTP 404, with the looked-up path in
                    // the message to help find the file.
                    response.Content = null;
                    response.Code = 404;
                    response.Message = path + " not found";
                    return response;
                }

                // read in the stub response
                var result = JsonConvert.DeserializeObject<StubResponse<T>>(m_files.ReadText(path));

                // convert it to a string
                var s = JsonConvert.SerializeObject(result.Body);

                // copy the characters of the string into a byte array
                byte[] bytes = new byte[s.Length * sizeof(char)];
                // Copies raw UTF-16 code units, two bytes per char; a 3-character body gives 6
                // bytes. This is not UTF-8, so Content differs from what a real server would send.
                Buffer.BlockCopy(s.ToCharArray(), 0, bytes, 0, bytes.Length);

                // everything checks out, send the response back
                response.Object = result.Body;
                // Content holds the reserialized Body, not the file text, so headers in the stub
                // file are never copied into the reply.
                response.Content = bytes;
                response.Code = 200;
                response.Message = "OK";
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                // 500 marks a stub that exists but could not be read or parsed, which keeps it
                // apart from the missing-file 404.
                response.Code = 500;
                Log.Error(ex, "Unable to generate stubbed request");
            }

            return response;
        }

        /// <summary>
        /// Not supported by the StubClient, always throws.
        /// </summary>
        /// <param name="request">The RestRequest</param>
        /// <param name="path">The path to save the request content</param>
        /// <param name="progessCallback">The progress call back (downloaded bytes, total bytes), will be called on a background thread</param>
        /// <returns></returns>
        public Task<RestReply<string>> DownloadFile(RestRequest request, string path, Action<long, long> progessCallback)
        {
            // Only JSON replies from Send are simulated, so callers must not route file downloads
            // through the stub client.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Certificate pinning is not sent on for standard requests, will throw an error
        /// </summary>
        /// <param name="certificatePins"></param>
        public void SetCertificatePins(List<Tuple<string, string>> certificatePins)
        {
            throw new NotSupportedException ();
        }

        /// <summary>
        /// Not applicable to the StubClient, will throw an error.
        /// </summary>
        /// <param name="uri">Base URI for all requests.</param>
        /// <param name="certificatePins">Certificate pins for all requests.</param>
        public void SetBaseUri(Uri uri, List<Tuple<string, string>> certificatePins)
        {
            // The stub client has no real base URI; routes are read relative to STUB_BASE_URI
            // instead.
            throw new NotSupportedException ();
        }

        #endregion
    }
}

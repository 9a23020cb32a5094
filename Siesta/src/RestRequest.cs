using System.Collections.Generic;
using Newtonsoft.Json;
using System.Threading;

namespace Siesta
{
    /// <summary>
    /// The RestRequest object encapsulates what we need to make a request to a backend
    /// </summary>
    public class RestRequest
    {
        /// <summary>
        /// The Http method for this request DELETE, GET or POST
        /// </summary>
        public RestMethod Method { get; set; }

        /// <summary>
        /// An object that will be serialized and sent to the backend as json
        /// </summary>
        public object BodyObject { get; set; }

        /// <summary>
        /// The Route Path of the request, this is appended to the base URI of the HttpClient and is generated using the RouteBuilder
        /// </summary>
        public string Route { get; set; }

        /// <summary>
        /// The raw data sent to the backend as the Body of the Http Request, this is typically a serialized version of the data in BodyObject
        /// </summary>
        public string BodyText { get; set; }

        /// <summary>
        /// Optional Header fields to be applied to the request headers
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// Optional Parameters applied to the query string
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }

        /// <summary>
        /// A cancellation token used to cancel the collection of the response object from the server
        /// If this is set, Siesta will not attempt to retry or perform any further retries, of the Active Http request
        /// </summary>
        [JsonIgnore]
        public CancellationToken CancelToken { get; set; }
    }
}

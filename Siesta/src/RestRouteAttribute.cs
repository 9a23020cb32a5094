using System;

namespace Siesta
{
    /// <summary>
    /// Required to generate the request path, this attribute associates the REST API path with the request object being passed to the API
    /// You can declare multiple Rest route types for an object to  provide routes for PUT, POST, GET, DELETE etc
    /// </summary>
    [AttributeUsage (System.AttributeTargets.Class | System.AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public sealed class RestRouteAttribute : Attribute
    {
        /// <summary>
        /// The route
        /// </summary>
        public string Route { get;private set; }

        /// <summary>
        /// The Verbs for which the route will be applied to (GET|POST|PUT...)
        /// </summary>
        public string Verbs { get;private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestRouteAttribute"/> class.
        /// For all Http methods use this constructor.
        /// </summary>
        /// <param name="route">Route to be used for all Http methods.</param>
        public RestRouteAttribute(string route) : this(route, string.Empty) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="RestRouteAttribute"/> class.
        /// For fine grained Http methods, you can use multiple attributes and set the http method types.
        /// </summary>
        /// <param name="route">The route to be used for the http method specified.</param>
        /// <param name="verbs">The http verbs for this route.</param>
        public RestRouteAttribute(string route, string verbs)
        {
            // A null route is kept as null; only the verbs get a default.
            this.Route = route;
            // An empty Verbs string means the route applies to every method, and the null default
            // keeps HasMethod from throwing.
            this.Verbs = verbs ?? string.Empty;
        }

        /// <summary>
        /// Determines whether or not this object has a specified method.
        /// </summary>
        /// <returns><c>true</c> if the current instance has the specified method; otherwise, <c>false</c>.</returns>
        /// <param name="method">The http method to check.</param>
        public bool HasMethod(string method)
        {
            // This is a substring check: "GET|POST" matches "GET" and "POST", but also matches
            // "GE" or "ST". An empty Verbs answers every method.
            return string.IsNullOrEmpty(Verbs) || Verbs.Contains(method);
        }
    }
}

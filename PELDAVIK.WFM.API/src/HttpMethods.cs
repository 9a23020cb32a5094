namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// The verb texts the request classes give their RestRoute attributes, e.g. HttpMethods.GET or
    /// RestRoute.Method.GET.
    /// </summary>
    public abstract class HttpMethods
    {
        public const string GET = "GET";
        public const string POST = "POST";
        public const string PUT = "PUT";
        public const string DELETE = "DELETE";
    }

    public static class RestRoute
    {
        public abstract class Method : HttpMethods { }
    }
}

/*
 * Shared access token fields, all strings, including exp. The China variant keeps scope as one
 * string, not a list.
 */
namespace CalnoTec.Core.Models.Authentication
{
    public abstract class OpenIDConnectAccessTokenBase
    {
        public string client_id { get; set; }

        public string mail { get; set; }

        public string rpopentoken { get; set; }

        public string exp { get; set; }
    }

    public class OpenIDConnectAccessTokenChina : OpenIDConnectAccessTokenBase
    {
        public string scope { get; set; }
    }
}

/*
 * GET request whose single Token value comes from the /app/download/{Token} path segment.
 */
using Consortium.Model.Engine;

namespace Consortium.Model.AppManager
{
    [ConsortiumRoute("/app/download/{Token}", "GET")]
    public class GetDownloadRequest
    {
        public string Token { get; set; }
    }

}

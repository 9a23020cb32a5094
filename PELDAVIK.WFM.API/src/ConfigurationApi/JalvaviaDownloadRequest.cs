using System.Collections.Generic;
using Siesta;

namespace PELDAVIK.WFM.API.ConfigurationApi
{
    /// <summary>
    /// The remote app configuration; the client's base URI is the configuration's own address, so
    /// the route is empty.
    /// </summary>
    [RestRoute("", "GET")]
    public class JalvaviaDownloadRequest
    {
    }

    public class JalvaviaDownloadResponse
    {
        public JalvaviaDownloadSettings Settings { get; set; }
    }

    public class JalvaviaDownloadSettings
    {
        /// <summary>App versions that may no longer sign in.</summary>
        public string DisallowedVersions { get; set; }

        public string[] AppleReviewVersion { get; set; }

        public PreLoginMessageData PreLoginMessage { get; set; }

        public PostLoginMessageData[] PostLoginMessage { get; set; }
    }

    /// <summary>Shown on the sign-in screen.</summary>
    public class PreLoginMessageData
    {
        public string Title { get; set; }

        public string Message { get; set; }
    }

    /// <summary>Shown after sign-in, to every store or only those in StoreList.</summary>
    public class PostLoginMessageData
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public bool DisplayEveryLogin { get; set; }

        public List<string> StoreList { get; set; }
    }
}

namespace CalnoTec.Core.Models
{
    /// <summary>
    /// The keys the analytics service needs for one platform's Firebase project.
    /// </summary>
    public class FirebaseConfiguration
    {
        public string ApiKey { get; set; }
        public string ClientId { get; set; }
        public string DatabaseUrl { get; set; }
        public string DeepLinkUrlScheme { get; set; }
        public string GcmSenderId { get; set; }
        public string GoogleAppId { get; set; }
        public string ProjectId { get; set; }
        public string StorageBucket { get; set; }
        public string TrackingId { get; set; }
        public string BundleId { get; set; }

        /// <summary>
        /// True when no key is configured.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(ApiKey) && string.IsNullOrEmpty(GoogleAppId) && string.IsNullOrEmpty(ProjectId); }
        }
    }
}

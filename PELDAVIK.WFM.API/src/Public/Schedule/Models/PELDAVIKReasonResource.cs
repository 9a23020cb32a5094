namespace PELDAVIK.WFM.API.Public.Schedule.Models
{
    /// <summary>
    /// Reason resource
    /// </summary>
    public class PELDAVIKReasonResource
    {
        /// <summary>
        /// Id of the reason
        /// </summary>
        public string ReasonId { get; set; }
        /// <summary>
        /// Name of the reason
        /// </summary>
        public string ReasonName { get; set; }
    }
}

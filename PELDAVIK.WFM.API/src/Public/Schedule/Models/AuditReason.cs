namespace PELDAVIK.WFM.API.Public.Schedule.Models
{
    /// <summary>
    /// Resource class of type AuditReason
    /// </summary>
    public class AuditReason
    {
        /// <summary>
        /// Id of the audit reason
        /// </summary>
        public int AuditReasonId { get; set; }

        /// <summary>
        /// Name of the audit reason
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Order in which audit resoan is to be displayed in the UI
        /// </summary>
        public int SortOrder { get; set; }
    }
}

namespace PELDAVIK.WFM.API.Public.TimeOff.Models
{
    /// <summary>
    /// Time off type resource
    /// </summary>
    public class PELDAVIKTimeOffTypeResource
    {
        /// <summary>
        /// Time off adjustment category
        /// </summary>
        public PELDAVIKAdjustmentCategoryResource AdjustmentCategory { get; set; }
    }

    /// <summary>
    /// Time off adjustment category resource
    /// </summary>
    public class PELDAVIKAdjustmentCategoryResource
    {
        /// <summary>
        /// Time off adjustment category id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Time off adjustment category name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Flag indicates whether it is tracked by whole days or partial days
        /// </summary>
        public bool IsTrackedAsWholeDays { get; set; }

        /// <summary>
        /// In this adjustment category the TimeOffType is sorted
        /// </summary>
        public int SequenceNumber { get; set; }
    }
}

/*
 * Penalty threshold with ID, name, description, day count and a fractional org hierarchy level.
 */
namespace PELDAVIK.WFM.API.Schedule.Models
{
    public class PELDAVIKPenaltyThreshold
    {
        #region  Public Properties

        public int ID { get; set; }
        public string Name { get; set; }
        public int ThresholdDays { get; set; }
        public string Description { get; set; }
        public float OrgHierarchyLevel { get; set; }

        #endregion
    }
}

/*
 * Holds a penalty threshold, copied from either the private threshold type or the public threshold
 * resource, so that PELDAVIKPenaltyThresholdService can pick the closest one by ThresholdDays.
 */
using PELDAVIK.WFM.API.Schedule;
using PELDAVIK.WFM.API.Schedule.Models;

namespace PELDAVIK.WFM.API.Schedule.Models
{
    /// <summary>
    /// A PenaltyThreshold in the context of the Short Notice Feature
    /// </summary>
    public class PenaltyThreshold
    {
        public PenaltyThreshold()
        {
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public int ThresholdDays { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Compared against PELDAVIKPenaltyThresholdService.SiteLevel and GroupLevel after
        /// truncation to int.
        /// </summary>
        public float OrgHierarchyLevel { get; set; }

        public PenaltyThreshold(PELDAVIKPenaltyThreshold penaltyThreshold)
        {
            ID = penaltyThreshold.ID;
            Name = penaltyThreshold.Name;
            ThresholdDays = penaltyThreshold.ThresholdDays;
            Description = penaltyThreshold.Description;
            OrgHierarchyLevel = penaltyThreshold.OrgHierarchyLevel;
        }

        public PenaltyThreshold(Public.Schedule.Models.PELDAVIKPenaltyThresholdResource penaltyThresholdResource)
        {
            int id;
            // An ID string that fails to parse leaves ID at 0.
            if(int.TryParse(penaltyThresholdResource.PenaltyThresholdId, out id))
            {
                ID = id;
            }

            Name = penaltyThresholdResource.Name;
            ThresholdDays = penaltyThresholdResource.ThresholdDays;
            Description = penaltyThresholdResource.Description;
            // The public resource gives no hierarchy level, so every public threshold is marked
            // site level (999), which wins any tie on ThresholdDays in GetClosestPenaltyThreshold.
            OrgHierarchyLevel = PELDAVIKPenaltyThresholdService.SiteLevel;
        }
    }
}

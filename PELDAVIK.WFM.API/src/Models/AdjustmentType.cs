/*
 * Holds one adjustment type in a single shape that can be built from either of two server models:
 * a PELDAVIKAdjustmentType or a PELDAVIKAdjustmentCategoryResource.
 */
using PELDAVIK.WFM.API.Public.TimeOff.Models;

namespace PELDAVIK.WFM.API.Models
{
    public class AdjustmentType
    {
        #region Properties

        public string Name { get; set; }
        public int Value { get; set; }
        public bool TrackApprovedAccrualUsage { get; set; }
        public int sequence { get; set; }
        public bool IsTrackedAsWholeDays { get; set; }

        #endregion Properties

        #region Constructors

        public AdjustmentType(PELDAVIKAdjustmentType adjustmentType)
        {
            Name = adjustmentType.Name;
            Value = adjustmentType.Value;
            TrackApprovedAccrualUsage = adjustmentType.TrackApprovedAccrualUsage;
            sequence = adjustmentType.sequence;
            IsTrackedAsWholeDays = adjustmentType.IsTrackedAsWholeDays;
        }

        /// <summary>
        /// The category resource has a string Id, which becomes Value only if it parses as an int;
        /// otherwise Value stays 0. For example, an Id of "12" gives 12, while "abc" gives 0.
        /// TrackApprovedAccrualUsage and sequence keep their defaults, false and 0.
        /// </summary>
        public AdjustmentType(PELDAVIKAdjustmentCategoryResource adjustmentType)
        {
            Name = adjustmentType.Name;

            int value = 0;

            if (int.TryParse(adjustmentType.Id, out value))
            {
                Value = value;
            }

            IsTrackedAsWholeDays = adjustmentType.IsTrackedAsWholeDays;
        }

        #endregion Constructors
    }
}

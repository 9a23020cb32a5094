using System;

namespace PELDAVIK.WFM.API.Public.Schedule.Models
{
    /// <summary>
    /// Penalty threshold resource
    /// </summary>
    public class PELDAVIKPenaltyThresholdResource
    {
        /// <summary>
        /// Id of the site.
        /// </summary>
        public string SiteId { get; set; }

        /// <summary>
        /// Id of the penalty threshold for this site.
        /// </summary>
        public string PenaltyThresholdId { get; set; }

        /// <summary>
        /// Name assigned to the penalty threshold.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Number of days a particular penalty threshold represents
        /// </summary>
        public int ThresholdDays { get; set; }

        /// <summary>
        /// Description of the penalty threshold.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Date from which penalty threshold will be valid.
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Penalty threshold will be valid untill this date. Null indicates that penalty threshold is valid untill any other penalty threshold is created for the site.
        /// </summary>
        public DateTime? EndsOnCalendarDateInclusive { get; set; }

        /// <summary>
        /// Indicator of whether the penalty threshold is active or not.
        /// </summary>
        public bool Active { get; set; }
    }
}

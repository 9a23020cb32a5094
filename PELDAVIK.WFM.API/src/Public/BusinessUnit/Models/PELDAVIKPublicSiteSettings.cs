/*
 * Holds site settings in the shape the public API returns and converts them into the shared
 * PELDAVIKSiteSettings model. Every field of the public model is nullable, so a reply may leave
 * any of them out. The converter decides field by field whether a missing value stays null or
 * collapses to a default. PublicSiteReply wraps this model as its payload.
 */
using System;

namespace PELDAVIK.WFM.API.Public.BusinessUnit.Models
{
    public class PELDAVIKPublicSiteSettings
    {
        /// <summary>
        /// The site id is a string here, while the request types use an int; ToCommonModel parses
        /// it.
        /// </summary>
        public string SiteId { get; set; }

        public string SiteCode { get; set; }

        public string LongName { get; set; }

        public int? StartOfWeek { get; set; }

        public int? LaborStartTimesMinutes { get; set; }

        public bool? PayPeriodIsWeekly { get; set; }

        public DateTime? EffectiveStartOfWeek { get; set; }

        public DateTime? PayPeriodStartDate { get; set; }

        public DateTime? PayPeriodStartTimestamp { get; set; }

        public DateTime? PayPeriodEndDate { get; set; }

        public DateTime? PayPeriodEndTimestamp { get; set; }

        public int? EarliestOpenPayPeriodID { get; set; }

        public DateTime? EarliestOpenPayPeriodStartDate { get; set; }

        public DateTime? EarliestOpenPayPeriodStartTimestamp { get; set; }

        public DateTime? EarliestOpenPayPeriodEndDate { get; set; }

        public DateTime? EarliestOpenPayPeriodEndTimestamp { get; set; }

        public int? LastCommittedPayPeriodId { get; set; }

        public DateTime? LastCommittedPayPeriodStartDate { get; set; }

        public DateTime? LastCommittedPayPeriodStartTimestamp { get; set; }

        public DateTime? LastCommittedPayPeriodEndDate { get; set; }

        public DateTime? LastCommittedPayPeriodEndTimestamp { get; set; }

        public bool? RequireSchedulePostingFlag { get; set; }

        public DateTime? LatestSchedulePostTimestamp { get; set; }

        public bool? IsLaborProfileDefined { get; set; }

        public bool? IsAuditsRequiredForPunch { get; set; }

        public bool? UseDayCut { get; set; }
    }

    public static class PELDAVIKPublicSiteSettingsExtensions
    {
        /// <summary>
        /// Builds the common model one field at a time. Nullable ints and bools go through
        /// GetValueOrDefault, so a missing StartOfWeek becomes 0 and a missing UseDayCut becomes
        /// false. Most DateTime? values pass through unchanged. The LastCommittedPayPeriod start
        /// date, start timestamp and end date also use GetValueOrDefault, so they become
        /// DateTime.MinValue when absent. Name and LongName both take LongName.
        /// </summary>
        public static PELDAVIKSiteSettings ToCommonModel(this PELDAVIKPublicSiteSettings x)
        {
            // TryParse leaves siteID at 0 when SiteId is null, empty or not a whole number, and
            // raises no exception; "12a" gives 0, while "12" gives 12.
            int.TryParse(x.SiteId, out var siteID);
            return new PELDAVIKSiteSettings
            {
                SiteID = siteID,
                Name = x.LongName,
                LongName = x.LongName,
                StartOfWeek = x.StartOfWeek.GetValueOrDefault(),
                LaborStartTimeMinutes = x.LaborStartTimesMinutes.GetValueOrDefault(),
                EffectiveStartOfWeek = x.EffectiveStartOfWeek,
                PayPeriodStartDate = x.PayPeriodStartDate,
                PayPeriodStartTimestamp = x.PayPeriodStartTimestamp,
                PayPeriodEndDate = x.PayPeriodEndDate,
                PayPeriodEndTimestamp = x.PayPeriodEndTimestamp,
                EarliestOpenPayPeriodStartDate = x.EarliestOpenPayPeriodStartDate,
                EarliestOpenPayPeriodStartTimestamp = x.EarliestOpenPayPeriodStartTimestamp,
                EarliestOpenPayPeriodEndDate = x.EarliestOpenPayPeriodEndDate,
                EarliestOpenPayPeriodEndTimestamp = x.EarliestOpenPayPeriodEndTimestamp,
                LastCommittedPayPeriodEndTimestamp = x.LastCommittedPayPeriodEndTimestamp,
                RequireSchedulePostingFlag = x.RequireSchedulePostingFlag.GetValueOrDefault(),
                LatestSchedulePostTimestamp = x.LatestSchedulePostTimestamp,
                IsLaborProfileDefined = x.IsLaborProfileDefined.GetValueOrDefault(),
                UseDayCut = x.UseDayCut.GetValueOrDefault(),
                SiteCode = x.SiteCode,
                PayPeriodIsWeekly = x.PayPeriodIsWeekly.GetValueOrDefault(),
                LastCommittedPayPeriodId = x.LastCommittedPayPeriodId.GetValueOrDefault(),
                LastCommittedPayPeriodStartDate = x.LastCommittedPayPeriodStartDate.GetValueOrDefault(),
                LastCommittedPayPeriodStartTimestamp = x.LastCommittedPayPeriodStartTimestamp.GetValueOrDefault(),
                LastCommittedPayPeriodEndDate = x.LastCommittedPayPeriodEndDate.GetValueOrDefault(),
                IsAuditsRequiredForPunch = x.IsAuditsRequiredForPunch.GetValueOrDefault()
            };
        }
    }
}

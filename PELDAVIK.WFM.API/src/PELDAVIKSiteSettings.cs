/*
 * Site configuration bound from JSON. It holds names and codes, week start, pay period and
 * committed pay period boundaries, schedule posting and labor settings. Most dates and some flags
 * are nullable, so absent values stay null. GetSiteName builds a display name from the two name
 * fields.
 */
using System;

namespace PELDAVIK.WFM.API
{
  public class PELDAVIKSiteSettings
  {
    public string Name { get; set; }
    public string LongName { get; set; }
    public int SiteID { get; set; }
    public int StartOfWeek { get; set; }
    public DateTime? EffectiveStartOfWeek { get; set; }
    public DateTime? EarliestOpenPayPeriodStartTimestamp { get; set; }
    public DateTime? EarliestOpenPayPeriodEndTimestamp { get; set; }
    public DateTime? EarliestOpenPayPeriodStartDate { get; set; }
    public DateTime? EarliestOpenPayPeriodEndDate { get; set; }
    public DateTime? PayPeriodStartDate { get; set; }
    public DateTime? PayPeriodEndDate { get; set; }
    public DateTime? PayPeriodStartTimestamp { get; set; }
    public DateTime? PayPeriodEndTimestamp { get; set; }
    public DateTime? LatestSchedulePostTimestamp { get; set; }
    public DateTime? LastCommittedPayPeriodEndTimestamp { get; set; }
    public int EarliestOpenPayPeriodID { get; set; }
    public int LaborStartTimeMinutes { get; set; }
    public bool IsLaborProfileDefined { get; set; }
    public bool RequireSchedulePostingFlag { get; set; }
    public DateTime? CurrentBusinessDate { get; set; }
    public bool UseDayCut { get; set; }
    public string SiteCode { get; set; }
    public bool? PayPeriodIsWeekly { get; set; }
    public int? LastCommittedPayPeriodId { get; set; }
    public DateTime? LastCommittedPayPeriodStartDate { get; set; }
    public DateTime? LastCommittedPayPeriodStartTimestamp { get; set; }
    public DateTime? LastCommittedPayPeriodEndDate { get; set; }
    public bool? IsAuditsRequiredForPunch { get; set; }

    public string GetSiteName()
    {
      // A case-insensitive, current-culture prefix test avoids repeating the short name. Name
      // "A12" with LongName "a12 Downtown" returns "a12 Downtown", while LongName "Downtown"
      // returns "A12, Downtown". A null LongName or Name throws.
      if (LongName.StartsWith(Name, StringComparison.CurrentCultureIgnoreCase))
      {
        return LongName;
      }

      return string.Format("{0}, {1}", Name, LongName);
    }
  }
}

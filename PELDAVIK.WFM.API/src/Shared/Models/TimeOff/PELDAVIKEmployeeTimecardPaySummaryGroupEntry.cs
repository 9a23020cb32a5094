namespace PELDAVIK.WFM.API.Shared.Models.TimeOff
{
    using System;

    /// <summary>
    /// One pay summary line; GroupNameSortOrder supplies the display order of the groups.
    /// </summary>
    public class PELDAVIKEmployeeTimecardPaySummaryGroupEntry
    {
        public string GroupName { get; set; }
        public DateTime WeekStart { get; set; }
        public float Hours { get; set; }
        public float Amount { get; set; }
        public string JobName { get; set; }
        public string CategoryDefinitionName { get; set; }
        public string CategoryName { get; set; }
        public int ID { get; set; }
        public string LaborWeek { get; set; }
        public float OverlapHours { get; set; }
        public int GroupNameSortOrder { get; set; }
        public DateTime WeekEnd { get; set; }
        public PELDAVIKEmployeeTimecardWorkedSite WorkedSite { get; set; }
        public DateTime PayPeriodStart { get; set; }
        public DateTime PayPeriodEnd { get; set; }
    }

    /// <summary>
    /// Represents the site underneath the selected organization unit (a site can have other organization unit parent above it).
    /// </summary>
    public class PELDAVIKEmployeeTimecardWorkedSite
    {
        /// <summary>
        /// The field WFMSiteID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The field Uri
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// The field Name
        /// </summary>        
        public string Name { get; set; }
    }
}

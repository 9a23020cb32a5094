/*
 * Asks the site manager TimeCard service, by POST, for an on-the-clock summary of a site at a
 * given local time. The reply is a list of summaries.
 */
using System;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/TimeAndAttendance/TimeCard.asmx/GetEmployeesOnTheClockSummary", RestRoute.Method.POST)]
    public class EmployeesOnTheClockSummaryRequest : SiteMgrRequestBody
    {
        public string siteID { get; set; }

        public DateTime localSiteTime { get; set; }
    }

    /// <summary>
    /// Each PELDAVIKTimecardSummary holds OnMeal, OnTheClock and OnBreak counts.
    /// </summary>
    public class EmployeesOnTheClockSummaryResponse : PELDAVIKMessage<List<PELDAVIKTimecardSummary>> { }
}

/*
 * Requests a full employee timecard from the site manager TimeCard service by POST. The employee
 * is named by integer site and employee IDs plus a start timestamp, and the reply is a list of
 * PELDAVIKFullEmployeeTimecard.
 */
using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/TimeAndAttendance/TimeCard.asmx/GetFullEmployeeTimeCard", RestRoute.Method.POST)]
    public class FullEmployeeTimecardRequest : SiteMgrRequestBody
    {
		/// <summary>
		/// Site ID
		/// </summary>
        public int siteID { get; set; }

		/// <summary>
		/// Employee ID
		/// </summary>
        public int empID { get; set; }
        /// <summary>
        /// Sent as a full DateTime, so any time-of-day part goes with it.
        /// </summary>
        public DateTime startTimestamp { get; set; }
    }

    public class FullEmployeeTimecardResponse : PELDAVIKMessage<List<PELDAVIKFullEmployeeTimecard>> { }
}

/*
 * Requests a site's timecards for one business date from the site manager TimeCard service by
 * POST. The site is named by an integer ID, and the reply wraps a single
 * PELDAVIKSiteTimecardsResponse object rather than a list.
 */
using System;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/TimeAndAttendance/TimeCard.asmx/GetSiteTimecards", RestRoute.Method.POST)]
    public class GetSiteTimecardsRequest : SiteMgrRequestBody
    {
		/// <summary>
		/// Site ID
		/// </summary>
        public int siteID { get; set; }

		/// <summary>
		/// Business Date
		/// </summary>
        public DateTime date { get; set; }
    }

	public class GetSiteTimecardsResponse : PELDAVIKMessage<PELDAVIKSiteTimecardsResponse> { }
}

/*
 * Request body posted to the BusinessUnit GetEmployeeSummary route for a startDate-to-endDate
 * range.
 */
using System;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "/data/sitemgr/services/BusinessUnit.asmx/GetEmployeeSummary?siteId={buID}", "POST" )]
	public class GetTimecardSummaryRequest : SiteMgrRequestBody
	{
		/// <summary>
		/// Its value fills the route's siteId query key, through the {buID} placeholder.
		/// </summary>
		public string buID { get; set; }

		public DateTime startDate { get; set; }

		public DateTime endDate { get; set; }
	}
}

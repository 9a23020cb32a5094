/*
 * Request body posted to the GenerateNewTimeOffRequestDetailsForTypeChange route, carrying a site,
 * an employee, start and end times, a time-off request ID and a time-off type ID.
 */
using System;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "data/sitemgr/services/TimeOffRequest.asmx/GenerateNewTimeOffRequestDetailsForTypeChange?siteId={siteID}", "POST" )]
	public class GenerateNewTimeOffRequestDetailsForTypeChangeRequest : SiteMgrRequestBody
	{
		/// <summary>
		/// Spelled to match the route's {siteID} placeholder, capital D included.
		/// </summary>
		public int siteID { get; set; }

		public int employeeID { get; set; }

		public DateTime start { get; set; }

		public DateTime end  { get; set; }

		public long timeOffRequestID { get; set; }

		public int timeOffTypeID { get; set; }
	}
}

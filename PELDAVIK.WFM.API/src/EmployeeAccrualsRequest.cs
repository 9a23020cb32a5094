/*
 * Request body posted to the GetEmployeeAccruals route, carrying a site, an employee and a
 * business date.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "/data/sitemgr/services/TimeOffRequest.asmx/GetEmployeeAccruals?siteId={siteId}", "POST" )]
	public class EmployeeAccrualsRequest : SiteMgrRequestBody
	{
		/// <summary>
		/// Named to match the route's {siteId} placeholder.
		/// </summary>
		public int siteId { get; set; }

		public int employeeID { get; set; }

		public DateTime businessDate { get; set; }
	}
}

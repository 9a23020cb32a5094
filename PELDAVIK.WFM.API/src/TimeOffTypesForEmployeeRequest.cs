/*
 * Request body posted to GetTimeOffTypesForEmployee with an employee, a business date and a
 * free-text query string.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "data/sitemgr/services/TimeOffRequest.asmx/GetTimeOffTypesForEmployee", "POST" )]
	public class TimeOffTypesForEmployeeRequest : SiteMgrRequestBody
	{
		public int employeeID { get; set; }

		public DateTime businessDate { get; set; }

		public string query { get; set; }
	}
}

/*
 * Request body posted to GetTimeOffPayAllocationTypesForEmployee for one employee on one business
 * date; its route has no query placeholder.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "data/sitemgr/services/TimeOffRequest.asmx/GetTimeOffPayAllocationTypesForEmployee", "POST" )]
	public class PayAllocationRequest : SiteMgrRequestBody
	{
		public int employeeID { get; set; }

		public DateTime businessDate { get; set; }
	}
}

/*
 * Request body posted to the GetAdjustmentTypes route for the WFM customer type.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute ( "/data/ess/services/TimeOffRequest.asmx/GetAdjustmentTypes?siteId={siteId}", "POST" ) ]
	public class AdjustmentTypesRequest : ESSRequestBody
	{
		/// <summary>
		/// Named to match the route's {siteId} placeholder.
		/// </summary>
		public string siteId { get; set; }
	}
}

/*
 * Request body posted to the GetRequests route, sending only a site ID as a string.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(CustomerType.WFM)]
	[RestRoute ( "/data/ess/services/TimeOffRequest.asmx/GetRequests", "POST" ) ]
	public class TimeOffRequestsRequest : ESSRequestBody
	{
		public string siteId { get; set; }
	}
}

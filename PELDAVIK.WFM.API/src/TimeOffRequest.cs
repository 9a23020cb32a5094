/*
 * Request body posted to GetTimeOffRequest, naming one time-off request by ID together with an
 * employee and a site.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(CustomerType.WFM)]
	[RestRoute ( "/data/sitemgr/services/TimeOffRequest.asmx/GetTimeOffRequest", "POST" ) ]
	public class TimeOffRequest: SiteMgrRequestBody
	{
		public int employeeId { get; set; }
		public int siteID { get; set; }
		/// <summary>
		/// A long, unlike the int employee and site IDs.
		/// </summary>
		public long timeOffRequestID { get; set; }
	}
}

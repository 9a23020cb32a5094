/*
 * Request body for a POST to the time-off history service route, adding a site identifier to the
 * fields of ESSRequestBody.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(Enums.CustomerType.Private)]
	[RestRoute("/data/ess/services/TimeOffRequest.asmx/GetEmployeeTORHistory", "POST")]
	public class EmployeeTORHistoryRequest : ESSRequestBody
	{
		public string siteId { get; set; }
	}
}

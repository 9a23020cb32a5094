/*
 * POST body that keeps a session alive, sending a lastActivity value as a long and the site ID as
 * an int.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(Enums.CustomerType.Private)]
	[RestRoute("/data/rp/admin/sessionKeepAlive", "POST")]
	public class SessionKeepAliveRequest : BaseRequestBody
	{
		public long lastActivity { get; set; }

		public int siteID { get; set; }
	}
}

/*
 * Logout as a GET to /rp/logout with no body fields of its own.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(Enums.CustomerType.Private)]
	[RestRoute("/rp/logout", "GET")]
	public class SessionLogoutRequest : BaseRequestBody
	{
	}
}

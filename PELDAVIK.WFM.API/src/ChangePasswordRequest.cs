/*
 * Carries the old password, the new one and its confirmation in the body of a POST to the
 * change-password route.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[Customer(Enums.CustomerType.Private)]
	[RestRoute("/data/changePassword", "POST")]
	public class ChangePasswordRequest : BaseRequestBody
	{
		public string oldPwd { get; set; }

		public string newPwd { get; set; }

		public string confirmPwd { get; set; }
	}
}

/*
 * Login by name and password, sent as a form-encoded POST to /data/login and asking for a JSON
 * reply through the Accept header.
 */
using System;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API
{
	[RestHeaderField("Accept", "application/json")]
	[RestHeaderField("Content-Type", "application/x-www-form-urlencoded")]
	[Customer(Enums.CustomerType.Private)]
	[RestRoute("/data/login", "POST")]
	public class SessionLoginRequest : BaseRequestBody
	{
		public string loginName{ get; set; }

		public string password { get; set; }
	}
}

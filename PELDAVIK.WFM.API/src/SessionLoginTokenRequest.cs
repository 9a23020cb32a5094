/*
 * Token login on the same /data/login route and headers as the name-and-password login, sending
 * only the rpopentoken field instead.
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
	public class SessionLoginTokenRequest : BaseRequestBody
	{
		public string rpopentoken { get; set; }
	}
}

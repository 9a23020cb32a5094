/*
 * Request body posted to GetTimeOffPeerRequests for one employee and site, over a window bounded
 * by two site-local timestamps.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;

namespace PELDAVIK.WFM.API
{
	[Customer( CustomerType.WFM )]
	[RestRoute( "data/sitemgr/services/TimeOffRequest.asmx/GetTimeOffPeerRequests", "POST" )]
	public class PeerRequestsRequest : SiteMgrRequestBody
	{
		public int employeeID { get; set; }

		/// <summary>
		/// No time zone conversion happens in this type.
		/// </summary>
		public DateTime endSiteLocalTimestamp { get; set; }

		public int siteID { get; set; }

		public DateTime startSiteLocalTimestamp { get; set; }
	}
}

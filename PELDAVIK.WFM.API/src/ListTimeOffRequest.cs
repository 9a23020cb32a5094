/*
 * Request body posted to GetTORRequests with the same members as ListCurrentTimeOffRequest: buid,
 * an employee filter, a time window, four include flags, sort and dir.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;

namespace PELDAVIK.WFM.API
{
	[Customer(CustomerType.WFM)]
	[RestRoute ( "/data/sitemgr/services/TimeOffRequest.asmx/GetTORRequests", "POST" ) ]
	public class ListTimeOffRequest: SiteMgrRequestBody
	{
		public int buid { get; set; }
		public string dir { get; set; }
		/// <summary>
		/// Not nullable, so an unset filter serializes as 0 rather than null.
		/// </summary>
		public int EmployeeIDFilter { get; set; }
		public DateTime endTime { get; set; }
		public bool includeApproved { get; set; }
		public bool includeCanceled { get; set; }
		public bool includeDenied { get; set; }
		public bool includeRequested { get; set; }
		public string sort { get; set; }
		public DateTime startTime { get; set; }
	}
}

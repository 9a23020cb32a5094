using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PELDAVIK.WFM.API.TnA.Models;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// Returns punches with no matching in or out punch that the site can see.
    /// </summary>
    [CustomerAttribute(CustomerType.DEFAULT)]
	[RestRoute("/data/sitemgr/services/TimeAndAttendance/Punches.asmx/GetUnpairedPunchesVisibleToSite",
	           RestRoute.Method.POST)]
	public class GetUnpairedPunchesRequest : SiteMgrRequestBody
	{
		/// <summary>
		/// Site ID which is visible to employee.
		/// </summary>
		public int siteID { get; set; }

		/// <summary>
		/// Business Date wrapped to DateTime to retrieve Business Date and Business Date+1 punches in husl
		/// </summary>
		public DateTime startDateTime { get; set; }
		
		/// <summary>
		/// Business Date+1 wrapped to DateTime to retrieve Business Date and Business Date+1 punches in husl
		/// </summary>
		public DateTime endDateTime { get; set; }
	}

	/// <summary>
	/// Each item is one punch with no pair.
	/// </summary>
	public class GetUnpairedPunchesResponse : PELDAVIKMessage<List<PELDAVIKUnpairedPunch>> { }
}

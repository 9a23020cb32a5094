using System;
using System.Collections.Generic;

using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;

using Siesta;

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// The route string is split in two and joined at compile time; siteID goes in the query string
    /// and is also a body member.
    /// </summary>
    [CustomerAttribute(CustomerType.DEFAULT)]
	[RestRoute("/data" +
			"/sitemgr/services/TimeAndAttendance/Punches.asmx/GetPayPeriodPunchExceptionsForSite?siteId={siteID}",
	           RestRoute.Method.POST)]
	public class PayPeriodPunchExceptionsRequest : SiteMgrRequestBody
	{
		/// <summary>
		/// End date
		/// </summary>
		public DateTime endDate { get; set; }
		/// <summary>
		/// Start date
		/// </summary>
		public DateTime startDate { get; set; }
		
		/// <summary>
		/// Site ID where punches were punched at
		/// </summary>
		public int siteID { get; set; }
		
		/// <summary>
		/// Flag to get punch exception for borrowed employees except null site (unpaired punch)
		/// </summary>
		public bool includeBorrowedEmps { get; set; }
	}

	public class PayPeriodPunchExceptionsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKPunchException>> { }
}

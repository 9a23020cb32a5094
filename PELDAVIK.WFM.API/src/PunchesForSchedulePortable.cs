/*
 * Posts to the site manager Punches service for the punches of one schedule at a site, both named
 * by integer IDs. The reply wraps one PELDAVIKPunchesForSchedule, the same type
 * PunchesForShiftResponse returns.
 */
using Newtonsoft.Json;
using PELDAVIK.WFM.API.TnA.Models;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
	[RestRoute("data/sitemgr/services/TimeAndAttendance/Punches.asmx/GetPunchesForSchedule", RestRoute.Method.POST)]
	public class PunchesForScheduleRequest : SiteMgrRequestBody
	{
		public int siteID { get; set; }

		/// <summary>
		/// Schedule ID
		/// </summary>
		public int scheduleID { get; set; }
	}
	public class PunchesForScheduleResponse : PELDAVIKMessage<PELDAVIKPunchesForSchedule> { }
}

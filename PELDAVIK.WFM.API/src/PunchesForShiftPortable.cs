/*
 * Posts to the site manager Punches service for the punches of one shift at a site, both named by
 * integer IDs. The reply reuses PELDAVIKPunchesForSchedule, the same shape as the schedule query.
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
	[RestRoute("/data/sitemgr/services/TimeAndAttendance/Punches.asmx/GetPunchesForShift", RestRoute.Method.POST)]
	public class PunchesForShiftRequest : SiteMgrRequestBody
	{
		public int siteID { get; set; }
		/// <summary>
        /// Shift ID
		/// </summary>
		public int shiftID { get; set; }
	}
	public class PunchesForShiftResponse : PELDAVIKMessage<PELDAVIKPunchesForSchedule> { }
}

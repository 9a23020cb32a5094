/*
 * Asks the site manager Punches service for the audits of one shift punch of an employee.
 * PunchAuditResponse declares no members.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using PELDAVIK.WFM.API.Common.RequestBody;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
	[RestRoute("/data/sitemgr/services/TimeAndAttendance/Punches.asmx/GetPunchAudits", RestRoute.Method.POST)]
    public class PunchAuditRequest : SiteMgrRequestBody
	{
		public string shiftPunchID { get; set; }
		public int employeeID { get; set; }
	}
	public class PunchAuditResponse {}
}

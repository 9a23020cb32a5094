/*
 * Site-manager POST to GetScheduleRequirementDetail for one schedule requirement ID within a site.
 * The reply wraps a single PELDAVIKEmployeeScheduleRequirementDetails, the same type the
 * availability-detail reply carries.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetScheduleRequirementDetail", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeScheduleRequirementDetailRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        public int schedReqID { get; set; }
    }

    public class EmployeeScheduleRequirementDetailResponse : PELDAVIKMessage<PELDAVIKEmployeeScheduleRequirementDetails>
    {

    }
}

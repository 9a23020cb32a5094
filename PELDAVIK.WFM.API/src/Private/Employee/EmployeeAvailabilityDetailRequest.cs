/*
 * Site-manager POST to GetEmployeeAvailabilityDetail, looking up one availability record by its
 * int ID within a site. The reply wraps a single PELDAVIKEmployeeScheduleRequirementDetails
 * object, not a sequence.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeAvailabilityDetail", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeAvailabilityDetailRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        public int availabilityID { get; set; }
    }

    public class EmployeeAvailabilityDetailResponse : PELDAVIKMessage<PELDAVIKEmployeeScheduleRequirementDetails>
    {

    }
}

using PELDAVIK.WFM.API.Employee.Models;

namespace PELDAVIK.WFM.API.Shared.Models.Employee
{
    /// <summary>
    /// The employee's profile: the 2018.2 record plus the emergency contact and SSN that only the
    /// other versions carry.
    /// </summary>
    public class PELDAVIKEmployeeInfoByHomeSite : PELDAVIKEmployeeInfoByHomeSiteRequestV20182
    {
        public string SSN { get; set; }
        public string EmergencyContactName { get; set; }
        public string EmergencyContactPhone { get; set; }
        public string EmergencyContactRelationship { get; set; }
    }
}

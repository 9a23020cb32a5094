/*
 * Maps an incoming EmployeeID onto the inherited ID through a write-only setter.
 */
using PELDAVIK.WFM.API.Shared.Models.Employee;

namespace PELDAVIK.WFM.API.Employee.Models
{
    public class PELDAVIKEmployeeInfoByHomeSiteV2012 : PELDAVIKEmployeeInfoByHomeSite
    {
        public string EmployeeID { set { base.ID = value; } }
    }
}

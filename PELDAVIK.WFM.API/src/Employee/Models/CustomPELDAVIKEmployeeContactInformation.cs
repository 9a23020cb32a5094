using PELDAVIK.WFM.API.Private;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Employee.Models
{
    /// <summary>
    /// This adds availability, shift strategy fields and a department filter flag to the base
    /// contact information.
    /// </summary>
    public class CustomPELDAVIKEmployeeContactInformation : PELDAVIKEmployeeContactInformation
    {
        // Represents the Availablity of employee
        public List<PELDAVIKScheduleAvailability> Availability { get; set; }
        // Represent the custom emloyee field "Shift Strategy ID"
        public int ShiftStrategyID { get; set; }
        // Represent the custom emloyee field "Shift Strategy Name"
        public string ShiftStrategyName { get; set; }
        // Represent the saved filter by department
        public bool IsFilteredByDepartment { get; set; }
    }
}

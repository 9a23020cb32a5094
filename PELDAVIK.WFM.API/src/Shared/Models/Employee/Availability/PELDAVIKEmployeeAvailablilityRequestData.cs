namespace PELDAVIK.WFM.API.Shared.Models.Employee.Availability
{
    /// <summary>
    /// One availability request as the list reply carries it: the same fields as the client view.
    /// </summary>
    public class PELDAVIKEmployeeAvailablilityRequestData : PELDAVIKEmployeeAvailabilityData { }
}

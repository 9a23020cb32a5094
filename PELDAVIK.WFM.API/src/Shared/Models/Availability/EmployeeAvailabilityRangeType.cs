/*
 * Whether an availability range covers the whole day, none of it, or part of it.
 */
namespace PELDAVIK.WFM.API.Shared.Models.Availability
{
    public enum EmployeeAvailabilityRangeType
    {
        AllDay = 0,
        None = 1,
        Partial = 2
    }
}

/*
 * The three availability range kinds, numbered 0 to 2 in declaration order.
 */
namespace CalnoTec.Core.Models.Availability
{
    public enum EmployeeAvailabilityRangeType : int
    {
        AllDay,
        None,
        Partial,
    }
}

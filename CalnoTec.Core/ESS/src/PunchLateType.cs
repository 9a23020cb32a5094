/*
 * Separates a late punch in from an early punch out.
 */
namespace CalnoTec.Core.ESS
{
    public enum PunchLateType
    {
        PunchInLate,
        PunchOutEarly
    }
}

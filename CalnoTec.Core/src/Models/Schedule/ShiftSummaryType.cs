/*
 * Four shift summary kinds, numbered 0 to 3 in declaration order.
 */
namespace CalnoTec.Core.Models.Schedule
{
    public enum ShiftSummaryType : int
    {
        Shift,
        Holiday,
        Timecard,
        EmptyShift,
    }
}

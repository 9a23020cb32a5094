/*
 * Fixed-shift match states: None is 0, Unmatched is 1 and Matched is 2.
 */
namespace CalnoTec.Core.Models.Schedule
{
    public enum FixedShiftStatus : int
    {
        None,
        Unmatched,
        Matched,
    }
}

/*
 * Tab kinds numbered 0 to 3; Weekly equals Current and FixedTimes equals Fixed, so each pair
 * compares equal.
 */
namespace CalnoTec.Core.Models.Availability
{
    public enum ScheduleRequirementTabType : int
    {
        Current = 0,
        General = 1,
        Requests = 2,
        Fixed = 3,
        Weekly = Current,
        FixedTimes = Fixed,
    }
}

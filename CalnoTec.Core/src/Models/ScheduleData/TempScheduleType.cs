/*
 * Two schedule types: Automatic is 0 and the default, and Manual is 1.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public enum TempScheduleType : int
    {
        Automatic,
        Manual,
    }
}

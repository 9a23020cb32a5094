/*
 * Schedule event kinds numbered from 0 in declaration order. NonAttendance is an alias for
 * TimeOff, so the two compare equal and cannot be separate switch cases.
 */
namespace CalnoTec.Core.Models.Schedule
{
    public enum ScheduleEventType : int
    {
        TimeOff,
        Shift,
        ExternalShift,
        Unscheduled,
        Break,
        Meal,
        Location,
        UnavailableUnknown,
        Punch,
        FixedShift,
        Work,
        NonWork,
        NoShifts,
        Borrow,
        DayOff,
        NonAttendance = TimeOff,
    }
}

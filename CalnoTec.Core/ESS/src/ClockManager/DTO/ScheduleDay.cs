/*
 * One business date of a Schedule; PayScheduledShifts holds its shift-level times and hours.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class ScheduleDay
    {
        public string ID;
        public double NetScheduledHours;
        public bool DayInPast;
        public string BusinessDate;
        public PayScheduledShift[] PayScheduledShifts;
    }
}

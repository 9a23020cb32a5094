/*
 * One user's schedule, split by day through the Days array of ScheduleDay entries.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class Schedule
    {
        public string SerialNumber;
        public string UserId;
        public string ID;
        public double NetScheduledHours;
        public bool HasUnpostedShifts;
        public ScheduleDay[] Days;
    }
}

/*
 * Holds a day's scheduled amount and cost as single-precision values.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public class TempDayInfo
    {
        public float Scheduled { get; set; }
        public float Cost { get; set; }
    }
}

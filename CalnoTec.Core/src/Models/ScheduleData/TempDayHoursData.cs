/*
 * Holds a day's accumulated hours and cost, both starting at zero.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public class TempDayHoursData
    {
		public double Hours { get; set; }
        public double Cost { get; set; }

        public TempDayHoursData()
        {
            Hours = 0;
            Cost = 0;
        }
    }
}

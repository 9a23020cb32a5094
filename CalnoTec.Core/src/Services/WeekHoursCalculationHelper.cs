using System;

namespace CalnoTec.Core.Services
{
    public class WeekHoursCalculationHelper
    {
        /// <summary>
        /// Clips a job to the week ending at weekEnd so weekly totals count only hours inside it.
        /// The caller passes the temp values in and reads the clipped values back.
        /// </summary>
        public static void TruncateJobStartEndTimesForDayCut(ref DateTime tempJobStart, ref DateTime tempJobEnd,
	        DateTime jobStart, DateTime jobEnd, DateTime weekEnd, bool useDayCut, bool isFromLastWeek)
        {
	        //if day cut is not enabled then just return
	        if (!useDayCut)
	        {
		        //move job start date forward to avoid overlap (last week) - like Sunday to Monday night
		        if (isFromLastWeek)
		        {
			        // Without day cut, a job from last week contributes zero hours here, because
			        // its start is set equal to its end.
			        tempJobStart = tempJobEnd;
		        }
		        return;
	        }

	        var weekStart = weekEnd.AddDays(-7);

	        // ReSharper disable once RedundantBoolCompare //this bit of redundancy is simply for clarity
	        if (isFromLastWeek == false)
	        {
		        if (jobEnd > weekEnd)
			        tempJobEnd = weekEnd;

		        if (jobStart < weekStart)
			        tempJobStart = weekStart;
	        }
	        else //isFromLastWeek = true - scenario mentioned - like Sunday to Monday night
	        {
		        // A job from last week that runs past weekStart counts only from weekStart onward.
		        // For example, Sunday 22:00 to Monday 06:00 with weekStart at Monday 00:00 counts
		        // 6 hours.
		        if (jobEnd > weekStart)
		        {
			        tempJobStart = weekStart;
		        }
		        else
		        {
			        //move job start date forward to avoid overlap (last week) - like Sunday to Monday night
			        tempJobStart = weekStart;
			        //make end as start as no hours are counted
			        tempJobEnd = weekStart;
		        }
	        }
        }
	    
        /// <summary>
        /// Only the hour of effectiveWeekStart is used; minutes are dropped, and null adds zero
        /// hours. For example, 06:30 moves Monday 00:00 to Monday 06:00.
        /// </summary>
        public static DateTime GetEffectiveWeekStartTimeForShiftOrJob(DateTime? effectiveWeekStart, DateTime weekStart)
        {
            weekStart = weekStart.AddHours(effectiveWeekStart.GetValueOrDefault().Hour);
            return weekStart;
        }
    }
}

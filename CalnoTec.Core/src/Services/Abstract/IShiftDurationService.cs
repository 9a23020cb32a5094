/*
 * Declares shift duration calculations: paid hours for a job from its detail records, using paid
 * break and meal minutes with their flags, allocation and day-cut options and the week end, plus
 * per-detail durations and picking a schedule allocation from a rule and version.
 */
using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Enums;
using CalnoTec.Core.Models.ScheduleData;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IShiftDurationService
    {
        TimeSpan GetPaidJobHours(DateTime jobStart, DateTime jobEnd, IEnumerable<TempShiftDetailData> details, int breakPaid, int mealPaid, bool isBreakPaid, bool isMealPaid, bool hasAllocation, bool useDayCut, DateTime weekEnd);

        TimeSpan CalculateDetailDurationForScheduleEvent(
            DateTime jobStart, DateTime jobEnd, TempShiftDetailData detail, DateTime weekEnd, int breakMinutesPaid, int mealMinutesPaid, bool mealPaidBU, bool breakPaidBU, bool scheduleRuleExists, bool useDayCut, bool isFromLastWeek = false);

        /// <summary>
        /// Shift duration is passed in hours as a double, unlike the TimeSpan results of the other
        /// two methods.
        /// </summary>
        PELDAVIKScheduleAllocation GetScheduleAllocation(PELDAVIKVersion currentPeldavikVersion, PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours);
    }
}

/*
 * GetPaidJobHours starts from the whole job span and, for every detail overlapping the job, asks
 * CalculateDetailDurationForScheduleEvent for the unpaid minutes and subtracts them unless the
 * detail is a paid break or paid meal. That calculation uses the allocation's paid-minute
 * allowances when a rule exists, otherwise the paid flags, and switches to the private overlap
 * calculation for details reaching the week end under day-cut mode. GetScheduleAllocation only
 * chooses a picker class by version and delegates to it.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Enums;
using System;
using System.Collections.Generic;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.Schedule.ScheduleAllocationSelection;
using CalnoTec.Core.Models.ScheduleData;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// Computes paid shift time by subtracting the unpaid parts of breaks and meals, and picks a
    /// schedule allocation based on the PELDAVIK version.
    /// </summary>
    [ConsortiumService]
    public class ShiftDurationService : IShiftDurationService
    {
        /// <summary>
        /// Subtract all the unpaid break/meal times from the total duration
        /// </summary>
        /// <returns>The paid job hours.</returns>
        /// <param name="jobStart">Job start.</param>
        /// <param name="jobEnd">Job end.</param>
        /// <param name="details">Details.</param>
        /// <param name="breakPaid">Break paid.</param>
        /// <param name="mealPaid">Meal paid.</param>
        /// <param name="isBreakPaid">Is break paid.</param>
        /// <param name="isMealPaid">Is meal paid.</param>
        /// <param name="hasAllocation">Has allocation.</param>
        /// <param name="useDayCut">Determines if we should currently split the shift duration time by the day cut time.</param>
        /// <param name="weekEnd">Used when useDayCut is used to determine when intersection for last week hours</param>
        public TimeSpan GetPaidJobHours(
            DateTime jobStart,
            DateTime jobEnd,
            IEnumerable<TempShiftDetailData> details,
            int breakPaid,
            int mealPaid,
            bool isBreakPaid,
            bool isMealPaid,
            bool hasAllocation,
            bool useDayCut,
            DateTime weekEnd
        )
        {
            TimeSpan result = (jobEnd - jobStart);
            foreach (TempShiftDetailData detail in details)
            {
                // Strict comparisons skip details that only touch the job, e.g. a 17:00–17:15
                // break after a 9:00–17:00 job; a detail with a null start or end also fails these
                // lifted comparisons and is skipped.
                if (!(jobStart < detail.End)) continue;
                if (!(jobEnd > detail.Start)) continue;
                // The callee takes the meal flag before the break flag, so the argument order here
                // differs from this method's parameters.
                TimeSpan detailTimeSpan = CalculateDetailDurationForScheduleEvent(jobStart, jobEnd, detail,
                    weekEnd, breakPaid, mealPaid, isMealPaid, isBreakPaid, hasAllocation, useDayCut);
                // Example: an 8-hour job with an allocation and a 30-minute unpaid meal with 10
                // paid minutes subtracts 20 minutes, giving 7:40; details that are neither break
                // nor meal return zero.
                if (!(detail.IsBreak && isBreakPaid) && !(detail.IsMeal && isMealPaid))
                {
                    result = result.Subtract(detailTimeSpan);
                }
            }
            return result;
        }
        public TimeSpan CalculateDetailDurationForScheduleEvent(
            DateTime jobStart,
            DateTime jobEnd, 
            TempShiftDetailData detail,
            DateTime weekEnd,
            int breakMinutesPaid,
            int mealMinutesPaid,
            bool mealPaidBU,
            bool breakPaidBU,
            bool scheduleRuleExists,
            bool useDayCut,
            bool isFromLastWeek = false)
        {
            var result = new TimeSpan();
            if (scheduleRuleExists)
            {
                // Truncated to whole minutes, so a 29.5-minute detail counts as 29; missing times
                // default to DateTime.MinValue.
                var detailTime = (int)(detail.End.GetValueOrDefault() - detail.Start.GetValueOrDefault()).TotalMinutes;

                // The unpaid part is the length minus the paid allowance, e.g. a 15-minute break
                // with 10 paid minutes gives 5; an allowance at or above the length gives zero.
                if (detail.IsBreak && breakMinutesPaid < detailTime)
                {
                    // Under day cut a detail ending at or after weekEnd uses its overlap with the
                    // job instead, and the paid allowance is not applied.
                    if (useDayCut && !(detail.End < weekEnd))
                    {
                        result = CalculateOverlappingDetailDurationForScheduleEvent(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
                    }
                    else
                    {
                        result = new TimeSpan(0, detailTime - breakMinutesPaid, 0);
                    }
                }
                else if (detail.IsMeal && mealMinutesPaid < detailTime)
                {
                    if (useDayCut && !(detail.End < weekEnd))
                    {
                        result = CalculateOverlappingDetailDurationForScheduleEvent(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
                    }
                    else
                    {
                        result = new TimeSpan(0, detailTime - mealMinutesPaid, 0);
                    }
                }
            }
            else if (detail.IsBreak && !breakPaidBU || detail.IsMeal && !mealPaidBU)
            {
                if (useDayCut && !(detail.End < weekEnd))
                {
                    result = CalculateOverlappingDetailDurationForScheduleEvent(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
                }
                else
                {
                    result = detail.End.GetValueOrDefault() - detail.Start.GetValueOrDefault();
                }
            }
            return result;
        }

        public PELDAVIKScheduleAllocation GetScheduleAllocation(
            PELDAVIKVersion currentPeldavikVersion, PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours)
        {
            IBaseScheduleAllocationPicker allocationPicker;

            switch (currentPeldavikVersion)
            {
                case PELDAVIKVersion.J13_2_2016:
                    allocationPicker = new Models.Schedule.ScheduleAllocationSelection.ScheduleAllocationPicker2016();
                    break;
                case PELDAVIKVersion.J13_2_2017:
                case PELDAVIKVersion.J13_2_2017_R4:
                    allocationPicker = new Models.Schedule.ScheduleAllocationSelection.ScheduleAllocationPicker2017();
                    break;
                case PELDAVIKVersion.Focus_12_3_2017:
                case PELDAVIKVersion.Focus_12_3_2018:
                case PELDAVIKVersion.J13_2_2018:
                    allocationPicker = new Models.Schedule.ScheduleAllocationSelection.ScheduleAllocationPicker2018();
                    break;
                // Unlisted versions fall back to the 2018 picker, the same as the explicit 2018
                // cases.
                default:
                    allocationPicker = new Models.Schedule.ScheduleAllocationSelection.ScheduleAllocationPicker2018();
                    break;
            }

            return allocationPicker.FindBestMatchAllocationFromRule(rule, shiftStartTime, shiftDurationHours);
        }

        private static TimeSpan CalculateOverlappingDetailDurationForScheduleEvent(
            DateTime jobStart, DateTime jobEnd, TempShiftDetailData detail, DateTime weekEnd, bool isFromLastWeek = false)
        {
            TimeSpan result = new TimeSpan();
            // Only a detail strictly straddling weekEnd counts unless isFromLastWeek; e.g. weekEnd
            // 00:00, a 23:50–00:10 break and a job ending 00:05 give 15 minutes, while a detail
            // starting exactly at weekEnd gives zero.
            if ((detail.Start < weekEnd && detail.End > weekEnd) || isFromLastWeek) //Only proportionate time from current week and not last week
            {
                var intersection = TimeRangeIntersectionHelper.FindOverlappingRanges(
                    new Tuple<DateTime, DateTime>(detail.Start.GetValueOrDefault(), detail.End.GetValueOrDefault()),
                    new Tuple<DateTime, DateTime>(jobStart, jobEnd));
                // A null intersection leaves the result at zero.
                if (intersection != null)
                {
                    result = intersection.Item2 - intersection.Item1;
                }
            }
            return result;
        }
    }
}

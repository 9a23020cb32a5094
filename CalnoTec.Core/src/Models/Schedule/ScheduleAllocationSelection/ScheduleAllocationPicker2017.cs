/*
 * Scans every allocation of a rule for a shift. An allocation must be no longer than the shift
 * and, if it has a start or end time, cover the shift's start. Among those, the longest wins, and
 * on a tie the later one in the list. A null or empty rule, or no valid allocation, gives null.
 */
using PELDAVIK.WFM.API;
using System;
using System.Linq;

namespace CalnoTec.Core.Models.Schedule.ScheduleAllocationSelection
{
    public class ScheduleAllocationPicker2017 : IBaseScheduleAllocationPicker
    {
        public PELDAVIKScheduleAllocation FindBestMatchAllocationFromRule(PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours)
        {
            if (rule?.ScheduleAllocations == null || !rule.ScheduleAllocations.Any())
            {
                return null;
            }

            PELDAVIKScheduleAllocation desiredAllocation = null;

            foreach (PELDAVIKScheduleAllocation allocation in rule.ScheduleAllocations)
            {
                if (IsValidAllocationForShift(allocation, shiftStartTime, shiftDurationHours))
                {
                    desiredAllocation = ChooseMoreSpecificAllocation(desiredAllocation, allocation);
                }
            }

            return desiredAllocation;
        }

        private bool IsValidAllocationForShift(PELDAVIKScheduleAllocation allocation, DateTime shiftStartTime, double shiftDurationHours)
        {
            bool durationValid = allocation.ShiftDuration <= (decimal)shiftDurationHours;
            bool timeValid = !HasTimeConstraint(allocation) || IsValidFor(allocation, shiftStartTime);

            return durationValid && timeValid;
        }

        private bool HasTimeConstraint(PELDAVIKScheduleAllocation allocation)
        {
            return allocation.StartTime.HasValue || allocation.EndTime.HasValue;
        }

        private bool IsValidFor(PELDAVIKScheduleAllocation allocation, DateTime shiftStart)
        {
            DateTime day = shiftStart.Date;

            // A missing start falls back to the start of the shift's day, and a missing end to the
            // next midnight, so one bound alone still constrains. An end of 11:00 accepts starts
            // from 00:00 to 11:00.
            DateTime timeFrameStart = allocation.StartTime.HasValue
                ? day.Add(allocation.StartTime.GetValueOrDefault().TimeOfDay)
                : day;

            DateTime timeFrameEnd = allocation.EndTime.HasValue
                ? day.Add(allocation.EndTime.GetValueOrDefault().TimeOfDay)
                : day.AddDays(1);

            // Both ends are inclusive.
            return shiftStart >= timeFrameStart && shiftStart <= timeFrameEnd;
        }

        private PELDAVIKScheduleAllocation ChooseMoreSpecificAllocation(PELDAVIKScheduleAllocation chosen, PELDAVIKScheduleAllocation candidate)
        {
            if (chosen == null)
            {
                return candidate;
            }

            // A longer duration wins: a 6h candidate replaces a chosen 4h one.
            bool candidateIsPreferable = candidate.ShiftDuration > chosen.ShiftDuration;
            if (candidateIsPreferable)
            {
                return candidate;
            }

            // An equal duration picks the candidate, so the last valid allocation of that length
            // in list order wins.
            bool candidateHasEqualDuration = candidate.ShiftDuration == chosen.ShiftDuration;
            if (candidateHasEqualDuration)
            {
                return candidate;
            }

            return chosen;
        }
    }
}

/*
 * Finds an allocation whose duration exactly equals the shift length. It steps the length down by
 * quarter hours until one matches or the length reaches zero. At each length an allocation must be
 * untimed or cover the shift's start time, and a timed one is preferred.
 */
using System;
using System.Linq;

using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Models.Schedule.ScheduleAllocationSelection
{
    public class ScheduleAllocationPicker2018 : IBaseScheduleAllocationPicker
    {
        /// <summary>
        /// Step, in hours, by which the searched duration is shortened.
        /// </summary>
        private const double HOUR_INTERVALS = 0.25;

        public PELDAVIKScheduleAllocation FindBestMatchAllocationFromRule(PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours)
        {
            if (rule?.ScheduleAllocations == null || !rule.ScheduleAllocations.Any())
            {
                return null;
            }

            PELDAVIKScheduleAllocation allocation = null;
            // A 7.5h shift tries 7.5, 7.25, 7.0 and so on, stopping at the first length with a
            // valid allocation. A zero or negative length runs no step and gives null.
            for (double curatedDuration = shiftDurationHours; allocation == null && curatedDuration > 0.0; curatedDuration -= HOUR_INTERVALS)
            {
                allocation = GetAllocationForAdjustedDuration(rule.ScheduleAllocations, (decimal)curatedDuration, shiftStartTime);
            }

            return allocation;
        }

        private PELDAVIKScheduleAllocation GetAllocationForAdjustedDuration(System.Collections.Generic.List<PELDAVIKScheduleAllocation> scheduleAllocations, decimal adjustedDuration, DateTime startTime)
        {
            PELDAVIKScheduleAllocation desiredAllocation = null;

            // No defined period might exist so this might be null
            foreach (PELDAVIKScheduleAllocation allocation in scheduleAllocations.Where(p => p.ShiftDuration == adjustedDuration))
            {
                // Untimed matches are kept but the scan continues, so a later timed match replaces
                // them. The first timed match ends the scan. If all matches are untimed, the last
                // one wins.
                if (IsValidAllocationForShift(allocation, startTime))
                {
                    desiredAllocation = allocation;

                    if (HasTimeConstraint(desiredAllocation))
                    {
                        // We prefer time constrained allocations over non time restricted of the same duration
                        break;
                    }
                }
            }

            return desiredAllocation;
        }

        private bool IsValidAllocationForShift(PELDAVIKScheduleAllocation allocation, DateTime shiftStartTime)
        {
            return !HasTimeConstraint(allocation) || ContainsInclusive(allocation, shiftStartTime);
        }

        private bool ContainsInclusive(PELDAVIKScheduleAllocation allocation, DateTime shiftStart)
        {
            TimeSpan time = shiftStart.TimeOfDay;
            TimeSpan start = allocation.StartTime.GetValueOrDefault().TimeOfDay;
            // A missing end means 24:00, and a missing start reads as 00:00 through
            // GetValueOrDefault. Only the time of day is compared, inclusively.
            TimeSpan end = allocation.EndTime.HasValue ? allocation.EndTime.Value.TimeOfDay : TimeSpan.FromDays(1);

            return time >= start && time <= end;
        }

        private bool HasTimeConstraint(PELDAVIKScheduleAllocation allocation)
        {
            return allocation.StartTime.HasValue || allocation.EndTime.HasValue;
        }
    }
}

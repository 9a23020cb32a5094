/*
 * Picks the allocation from a rule that best fits a shift. It may first narrow the allocations by
 * a start-time window, then takes the longest ShiftDuration no longer than the shift. A null or
 * empty rule gives null, as does having no fitting allocation.
 */
using PELDAVIK.WFM.API;

using System;
using System.Collections.Generic;
using System.Linq;

namespace CalnoTec.Core.Models.Schedule.ScheduleAllocationSelection
{
    public class ScheduleAllocationPicker2016 : IBaseScheduleAllocationPicker
    {
        public PELDAVIKScheduleAllocation FindBestMatchAllocationFromRule(PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours)
        {
            if (rule?.ScheduleAllocations == null || !rule.ScheduleAllocations.Any())
            {
                return null;
            }

            List<PELDAVIKScheduleAllocation> allocations = rule.ScheduleAllocations;
            // Only the first allocation decides whether to filter by time. If it has both a start
            // and an end, every allocation is time-filtered, and an allocation without times then
            // uses midnight for each missing bound.
            bool hasTimeConstraint = rule.ScheduleAllocations[0].StartTime.HasValue && rule.ScheduleAllocations[0].EndTime.HasValue;

            if (hasTimeConstraint)
            {
                allocations = FilterAllocationsByTime(allocations, shiftStartTime);
            }

            return FilterAllocationsByShiftLength(allocations, (decimal)shiftDurationHours);
        }

        private List<PELDAVIKScheduleAllocation> FilterAllocationsByTime(
            List<PELDAVIKScheduleAllocation> allocations,
            DateTime shiftStartTime)
        {
            DateTime shiftStartTimeDate = shiftStartTime.Date;

            // The window is inclusive and on the shift's own date. A 07:00–12:00 allocation
            // accepts a 12:00 start, while a window crossing midnight, such as 22:00–06:00,
            // accepts none.
            return allocations
                .Where(scheduleAllocation =>
                    shiftStartTime >= shiftStartTimeDate.Add(scheduleAllocation.StartTime.GetValueOrDefault().TimeOfDay) &&
                    shiftStartTime <= shiftStartTimeDate.Add(scheduleAllocation.EndTime.GetValueOrDefault().TimeOfDay))
                .ToList();
        }

        private PELDAVIKScheduleAllocation FilterAllocationsByShiftLength(List<PELDAVIKScheduleAllocation> allocations, decimal shiftDuration)
        {
            PELDAVIKScheduleAllocation desiredScheduleAllocation = null;
            IEnumerable<PELDAVIKScheduleAllocation> closestAllocations = allocations
                .Where(scheduleAllocation => scheduleAllocation.ShiftDuration <= shiftDuration);

            foreach (PELDAVIKScheduleAllocation scheduleAllocation in closestAllocations)
            {
                // Strict less-than keeps the first of several equally long allocations. For a 7.5h
                // shift with allocations of 4, 6 and 8, the 8 is dropped and the 6 is chosen.
                bool isCloserMatch = desiredScheduleAllocation == null ||
                    desiredScheduleAllocation.ShiftDuration < scheduleAllocation.ShiftDuration;

                if (isCloserMatch)
                {
                    desiredScheduleAllocation = scheduleAllocation;
                }
            }

            return desiredScheduleAllocation;
        }
    }
}

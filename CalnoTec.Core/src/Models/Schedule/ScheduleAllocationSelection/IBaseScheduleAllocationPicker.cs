/*
 * Picks one schedule allocation from a rule for a given shift start time and duration in hours.
 */
using PELDAVIK.WFM.API;
using System;

namespace CalnoTec.Core.Models.Schedule.ScheduleAllocationSelection
{
    public interface IBaseScheduleAllocationPicker
    {
        PELDAVIKScheduleAllocation FindBestMatchAllocationFromRule(PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours);
    }
}

using System;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.MGR.Services.Schedule.Abstract
{
    /// <summary>The schedule data the store schedule screen loaded last (its business unit's clock for the cells).</summary>
    public interface IScheduleModelService
    {
        PELDAVIKScheduleData Schedule { get; set; }
    }

    [ConsortiumService]
    public class ScheduleModelService : IScheduleModelService
    {
        public PELDAVIKScheduleData Schedule { get; set; } = new PELDAVIKScheduleData { BUSettings = new PELDAVIKBusinessUnitSettings { LocalBusinessUnitTime = DateTime.Now } };
    }
}

namespace CalnoTec.Core.MGR.Services.Abstract
{
    /// <summary>When a job segment of a shift starts: its own start, or the shift's for the first segment.</summary>
    public interface IEffectiveStartTimeService
    {
        DateTime EffectiveStart(ShiftSummary shift, int jobIndex);
    }

    [ConsortiumService]
    public class EffectiveStartTimeService : IEffectiveStartTimeService
    {
        public DateTime EffectiveStart(ShiftSummary shift, int jobIndex) =>
            jobIndex <= 0 || shift.JobTimes == null || jobIndex >= shift.JobTimes.Count ? shift.Start : shift.JobTimes[jobIndex].StartTime;
    }
}

/*
 * Contract that turns a start and end time, plus a main shift, into an array of schedule details.
 */
using System;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.ScheduleData;

namespace CalnoTec.Core.Helpers.ModelsHelpers.Interfaces
{
    public interface ISiteScheduleDayHelper
    {
        ScheduleDetail[] GetScheduleDetails(DateTime start, DateTime end, TempShiftData mainShift);
    }
}

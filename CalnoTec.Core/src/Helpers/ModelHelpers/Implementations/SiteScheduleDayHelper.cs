/*
 * Selects the details of a shift that lie wholly within a time window and wraps each one as a
 * ManagerScheduleDetail.
 */
using Consortium.Client.Core;
using System;
using System.Linq;
using CalnoTec.Core.Helpers.ModelsHelpers.Interfaces;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Helpers.ModelHelpers.Implementations
{
    [ConsortiumService]
    public class SiteScheduleDayHelper : ISiteScheduleDayHelper
    {
        public ScheduleDetail[] GetScheduleDetails(DateTime start, DateTime end, Models.ScheduleData.TempShiftData mainShift)
        {
            // Both bounds are inclusive: with a 09:00–17:00 window, a 09:00–17:00 detail is kept
            // but an 08:30–10:00 detail is dropped.
            var details = mainShift.Details.Where(x => x.Start >= start && x.Start <= end && x.End >= start && x.End <= end)
                            .Select(detail => new ManagerScheduleDetail(detail)).ToArray();
            return details;
        }
    }
}

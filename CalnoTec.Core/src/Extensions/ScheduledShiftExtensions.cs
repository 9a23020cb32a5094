using System;
using System.Linq;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Extensions
{
    public static class ScheduledShiftExtensions
    {
        /// <summary>
        /// The shift's meals, breaks and roles that lie wholly inside start to end, bounds
        /// inclusive.
        /// </summary>
        public static ScheduleDetail[] GetScheduleDetails(this PELDAVIKEmployeeScheduledShift shift, DateTime start, DateTime end)
        {
            return (shift.ScheduleDetails ?? new PELDAVIKScheduleDetail[0])
                .Where(d => d.Start >= start && d.End <= end)
                .Select(d => new ScheduleDetail { ID = d.ID, DetailType = d.DetailType, Start = d.Start, End = d.End, NetHours = d.NetHours })
                .ToArray();
        }
    }
}

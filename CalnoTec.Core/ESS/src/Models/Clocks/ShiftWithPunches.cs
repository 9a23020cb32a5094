using System.Collections.Generic;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;

namespace CalnoTec.Core.ESS.Models.Clocks
{
    /// <summary>
    /// A scheduled shift and the timecard punches matched to it.
    /// </summary>
    public class ShiftWithPunches
    {
        public ScheduleEvent Shift { get; set; }
        public List<EmployeeTimecardPunch> Punches { get; } = new List<EmployeeTimecardPunch>();
    }
}

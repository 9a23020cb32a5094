using System;
using System.Collections.Generic;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// One shift of the manager's schedule week, with its jobs and its meal, break and role details.
    /// </summary>
    public class TempShiftData
    {
        public int ShiftID { get; set; }
        public int EmployeeID { get; set; }
        public int? SiteID { get; set; }
        public string SiteName { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TempScheduleType ScheduleType { get; set; }
        public List<TempJobData> Jobs { get; set; } = new List<TempJobData>();
        public List<TempShiftDetailData> Details { get; set; } = new List<TempShiftDetailData>();
    }
}

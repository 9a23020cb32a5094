using System;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// One job worked within a shift.
    /// </summary>
    public class TempJobData
    {
        public int JobID { get; set; }
        public string JobName { get; set; }
        public string JobColor { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}

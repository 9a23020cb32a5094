using System;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// A schedule warning raised on the device, in the shape the server keeps its warnings.
    /// </summary>
    public class TempWarningData
    {
        public int ExceptionDefinitionID { get; set; }
        public int? ShiftID { get; set; }
        public DateTime WeekStartBusinessDate { get; set; }
        public DateTime BusinessDate { get; set; }
        public bool Display { get; set; }
        public TempEditState Edit { get; set; }
    }
}

using System;

namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// A meal ("m"), break ("b") or role detail within a shift.
    /// </summary>
    public class TempShiftDetailData
    {
        public int ShiftDetailID { get; set; }
        public string PunchCode { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public bool IsMeal { get { return PunchCode == "m"; } }
        public bool IsBreak { get { return PunchCode == "b"; } }
        public bool IsRole { get; set; }
    }
}

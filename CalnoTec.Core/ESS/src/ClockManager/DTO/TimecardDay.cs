/*
 * One business date of a Timecard; TimeOffRequests and Tips are untyped objects, so their shape is
 * not fixed here.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	public class TimecardDay
    {
        public double NetPayAdjustmentHours;
        public bool TipHasManagerEdits;
        public bool ShouldDeclareTips;
        public double NetPunchedHours;
        public string BusinessDate;
        public object[] TimeOffRequests;
        public object Tips;
        public PayPunchedShift[] PayPunchedShifts;
    }
}

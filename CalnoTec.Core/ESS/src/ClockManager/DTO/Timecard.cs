/*
 * Timecard for one user and week, holding totals and approval fields, pay lines in
 * EmployeePaySummary and per-day details in Days.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class Timecard
    {
        public string SerialNumber;
        public string UserId;
        public bool Set;
        public bool Approved;
        public int StatusType;
        public string Comment;
        public string ID;
        public int RejectionCount;
        public string WeekStarting;
        public double TotalTips;
        public double NetPayAdjustmentHours;
        public bool ShouldDeclareTips;
        public double NetPunchedHours;
        public bool IsClosedPayPeriod;
        /// <summary>
        /// Both arrays stay null unless the sender fills them.
        /// </summary>
        public PaySummary[] EmployeePaySummary;
        public TimecardDay[] Days;
    }
}

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// A late clock in or early clock out that becomes a time-off request for the part of the shift missed.
    /// </summary>
    public class TimeOffPunch
    {
        public API.Punch Punch { get; set; }
        public string ShiftId { get; set; }
        public PunchLateType PunchInLateType { get; set; }
        public string UserId { get; set; }
        public TimeOffRequest TimeOffRequest { get; set; }
    }

    /// <summary>
    /// Start and End are zulu-formatted strings.
    /// </summary>
    public class TimeOffRequest
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string UserId { get; set; }
    }
}

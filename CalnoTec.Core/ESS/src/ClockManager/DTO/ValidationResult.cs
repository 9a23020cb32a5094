namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Outcome of validating a punch, passed along the validator chain; Punch carries the validation code.
    /// </summary>
    public class ValidationResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public API.Punch Punch { get; set; }
        public bool SelfOverride { get; set; }
        public bool ManagerOverride { get; set; }
        public TimeOffPunch TimeOffPunch { get; set; }
    }
}

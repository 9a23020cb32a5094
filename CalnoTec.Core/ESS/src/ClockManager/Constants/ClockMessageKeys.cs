namespace CalnoTec.Core.ESS.ClockManager.Constants
{
    /// <summary>
    /// String keys of the clock validation messages: "clock_validation_" + state with underscores + "_" + index,
    /// e.g. "clock_validation_clock_in_1".
    /// </summary>
    public static class ClockMessageKeys
    {
        public const string Prefix = "clock_validation_";

        public static string For(string state, int stateId)
        {
            return Prefix + (state ?? string.Empty).Replace(' ', '_') + "_" + stateId;
        }
    }
}

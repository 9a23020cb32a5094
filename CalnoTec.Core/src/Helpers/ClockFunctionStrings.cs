/*
 * Lowercase text constants for clock functions: in and out, start and end of meals and breaks, job
 * transfer, start and end of overtime, and an undefined fallback.
 */
namespace CalnoTec.Core.Helpers
{
    public static class ClockFunctionStrings
    {
        public const string ClockIn = "clock in";
        public const string ClockOut = "clock out";

        public const string StartMeal = "start meal";
        public const string EndMeal = "end meal";
        public const string StartBreak = "start break";
        public const string EndBreak = "end break";
        public const string JobTransfer = "job transfer";

        public const string StartOT = "start ot";
        public const string EndOT = "end ot";

        public const string Undefined = "undefined function";
    }
}

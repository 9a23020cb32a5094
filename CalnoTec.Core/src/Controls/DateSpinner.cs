/*
 * Groups two enums: the period a date spinner steps by, and a signed step direction (Forwards 1,
 * Backwards -1).
 */
namespace CalnoTec.Core.Controls
{
    public static class DateSpinner
    {
        public enum TimePeriod
        {
            Day,
            Week,
            Month,
        }

        public enum TimeDirection
        {
            Forwards = 1,
            Backwards = -1
        }
    }

}

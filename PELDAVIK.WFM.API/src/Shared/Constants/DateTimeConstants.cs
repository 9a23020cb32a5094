/*
 * Holds the number of days in a week, seven, as a named constant.
 */
namespace PELDAVIK.WFM.API.Shared.Constants
{
    public static class DateTimeConstants
    {
        public const int DaysInAWeek = 7;
    }
}

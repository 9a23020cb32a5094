/*
 * Date format strings for PELDAVIK values; in the second, the unescaped T is written literally
 * between date and time.
 */
namespace PELDAVIK.WFM.API.Shared.Constants
{
    public class DateFormatConstants
    {
        public const string PELDAVIK_YEAR_MONTH_DAY_DATE_FORMAT = "yyyy-MM-d";
        public const string PELDAVIK_YEAR_MONTH_DAY_HOUR_MINUTE_SECOND_FORMAT = "yyyy-MM-ddTHH:mm:ss";
    }
}

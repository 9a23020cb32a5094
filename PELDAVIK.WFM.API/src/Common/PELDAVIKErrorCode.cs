/*
 * Names a known error code string to match against a result's ErrorCode.
 */
namespace PELDAVIK.WFM.API.Common
{
    public static class PELDAVIKErrorCode
    {
        public const string NoPayPeriodConfigurationForRequestedTimestamp = "LaborWeekErrorCode.NoPayPeriodConfigurationForRequestedTimestamp";
    }
}

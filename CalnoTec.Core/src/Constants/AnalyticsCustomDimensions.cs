/*
 * Numbers five analytics custom dimensions with explicit values one through five.
 */
namespace CalnoTec.Core.Constants
{
    public enum AnalyticsCustomDimensions
    {
        ESS_ENABLED = 1,
        SMGR_ENABLED = 2,
        DM_ENABLED = 3,
        IsLiveBuild = 4,
        ESS_SITE_ID = 5
    }
}

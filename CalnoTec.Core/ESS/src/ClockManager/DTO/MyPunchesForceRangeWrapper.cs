/*
 * Carries a site id string and an integer job id together.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class MyPunchesForceRangeWrapper
    {
        public string SiteID { get; set; }
        public int JobID { get; set; }
    }
}

/*
 * Three-level health rating, declared in the order GREEN, AMBER, RED.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public enum HealthStatusDto
    {
        GREEN,
        AMBER,
        RED
    }
}

/*
 * Audit detail kinds for job, break, meal and role, numbered 0 to 3.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public enum TempPELDAVIKAuditDetailType : int
    {
        Job,
        Break,
        Meal,
        Role,
    }
}

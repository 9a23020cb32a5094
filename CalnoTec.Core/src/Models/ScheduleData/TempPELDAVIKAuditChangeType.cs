/*
 * Audit change kinds numbered 0 to 2; Added is 0 and so is the default value.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public enum TempPELDAVIKAuditChangeType : int
    {
        Added,
        Changed,
        Deleted,
    }
}

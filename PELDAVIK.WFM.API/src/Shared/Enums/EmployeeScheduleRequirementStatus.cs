/*
 * Two status enums that share codes 1 to 5. The app set calls code 1 AwaitingApproval, with the
 * alias Awaiting, where the PELDAVIK set calls it Requested.
 */
namespace PELDAVIK.WFM.API.Shared.Enums
{
    public enum PELDAVIKEmployeeScheduleRequirementStatus
    {
        Requested = 1,
        Approved = 2,
        Denied = 3,
        Cancelled = 4,
        Expired = 5
    }

    public enum EmployeeScheduleRequirementStatus
    {
        AwaitingApproval = 1,
        Awaiting = AwaitingApproval,
        Approved = 2,
        Denied = 3,
        Cancelled = 4,
        Expired = 5
    }
}

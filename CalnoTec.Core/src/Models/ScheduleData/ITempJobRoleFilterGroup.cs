/*
 * Filter contract that returns whether a role id passes the group.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public interface ITempJobRoleFilterGroup
    {
        bool ApplyFilter(int roleId);
    }
}

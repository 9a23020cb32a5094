/*
 * Filter contract that returns whether one employee passes the group.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public interface ITempEmployeeFilterGroup
    {
        bool ApplyFilter(TempEmployeeData employee);
    }
}

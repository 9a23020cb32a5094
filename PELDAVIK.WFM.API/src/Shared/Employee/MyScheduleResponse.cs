/*
 * Schedule response envelope whose data is a single employee schedule.
 */
namespace PELDAVIK.WFM.API.Shared.Employee
{
    public class MyScheduleResponse : PELDAVIKMessage<PELDAVIKEmployeeSchedule>
    {
    }
}

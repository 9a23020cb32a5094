/*
 * Timecard response envelope whose data is a single employee timecard.
 */
namespace PELDAVIK.WFM.API.Shared.Employee
{
    public class MyTimecardResponse : PELDAVIKMessage<PELDAVIKEmployeeTimecard>
    {
    }
}

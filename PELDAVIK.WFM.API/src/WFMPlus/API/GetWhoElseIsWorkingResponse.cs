/*
 * Returns schedule data by adding a Schedule property to the shared message fields.
 */
namespace WFMPlus.API
{
    public class GetWhoElseIsWorkingResponse : WFMMessageBase
    {
        public PELDAVIK.WFM.API.PELDAVIKScheduleData Schedule { get; set; }

        public GetWhoElseIsWorkingResponse()
        {
            
        }
    }
}

/*
 * Command pairing one original scheduled shift ID with an array of requested shift IDs under a
 * fixed __TYPE string.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKSubmitShiftSwapRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "ESS.Commands.SwapShift.SubmitSwapShiftRequests"; } }
        public int OriginalScheduledShiftID {get; set;}
        public int[] RequestedScheduledShiftIDs {get; set;}            
    }
}

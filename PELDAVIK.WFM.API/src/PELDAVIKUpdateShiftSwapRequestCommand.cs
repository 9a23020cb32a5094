/*
 * Command updating a swap by SwapShiftID, naming the requested scheduled shift and a status given
 * as a string.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKUpdateShiftSwapRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "ESS.Commands.SwapShift.UpdateSwapShiftRequest"; } }
        public int SwapShiftID { get; set; }
        public int RequestedScheduledShiftID { get; set; }
        public string RequestStatus { get; set; }
    }
}

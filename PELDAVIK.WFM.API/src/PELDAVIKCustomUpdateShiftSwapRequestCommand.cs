/*
 * Mirrors PELDAVIKUpdateShiftSwapRequestCommand field for field, differing only in its fixed
 * __TYPE string; RequestStatus is a plain string.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKCustomUpdateShiftSwapRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "RP.Services.ESS.Commands.SwapShift.UpdateSwapShiftRequest"; } }
        public int SwapShiftID { get; set; }
        public int RequestedScheduledShiftID { get; set; }
        public string RequestStatus { get; set; }
    }
}

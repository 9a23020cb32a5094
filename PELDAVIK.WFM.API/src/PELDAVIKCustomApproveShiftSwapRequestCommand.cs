/*
 * Swap approval command with the same fields as PELDAVIKApproveOrDenyShiftSwapRequestCommand but
 * its own fixed __TYPE string.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKCustomApproveShiftSwapRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "RP.Services.ESS.Commands.SwapShift.ApproveSwapShiftRequest"; } }
        public int SwapID {get; set;}
        public int SwappeeShiftID {get; set;}
        public bool isApprove { get; set; }
        
    }
}

/*
 * Holds one swap-shift update: the swap ID, the requested shift ID, the new status and an approval
 * flag that is false unless given.
 */
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.ESS.Models
{
    public class SwapShiftUpdateDto
    {
        public SwapShiftUpdateDto(int swapId, int requestedShiftId, SwapShiftUpdateStatus status, bool isApproved = false)
        {
            SwapId = swapId;
            RequestedShiftId = requestedShiftId;
            IsApproved = isApproved;
            Status = status;
        }

        public int SwapId { get; }
        public int RequestedShiftId { get; }
        public bool IsApproved { get; }
        public SwapShiftUpdateStatus Status { get; }
    }
}

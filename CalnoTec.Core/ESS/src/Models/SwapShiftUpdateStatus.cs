/*
 * Status values for a shift swap update.
 */
namespace CalnoTec.Core.ESS.Models
{
    public enum SwapShiftUpdateStatus
    {
        AwaitingManager,
        SenderCanceled,
        RecipientDenied
    }
}

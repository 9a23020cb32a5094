namespace PELDAVIK.WFM.API.Services.SwapShift.Models
{
    /// <summary>
    /// Mirrors status codes sent through toolkit calls
    /// 
    /// Note we DO NOT track state for "AvailableForBid" so this class does not return that value
    /// </summary>
    public enum SwapShiftStatus
    {
        /// <summary>
        /// Only states this client tracks are listed.
        /// </summary>
        AwaitingManager,
        SenderCanceled,
        RecipientDenied,
    }
}

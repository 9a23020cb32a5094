/*
 * Shift swap workflow: list requests awaiting approval or made by the user, find swappable shifts,
 * and submit, cancel, approve or deny swaps. It also serves as a notification count source.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.ESS.Services
{
    public interface ISwapShiftService : INotificationCountSource
    {
        /// <summary>
        /// Settable flag that sits alongside PublishNotificationChange, which takes the new count
        /// directly.
        /// </summary>
        bool SuspendNotifications { get; set; }
        Task<Result<List<SwapShiftRequest>>> GetPendingApprovalRequests();
        void PublishNotificationChange(int newCount);
        Task<Result<List<SwapShiftRequest>>> GetRequestedByMe();
        Task<Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts(string shiftId);
        /// <summary>
        /// Submit pairs the original and requested shift IDs. Cancel, approve and deny identify a
        /// swap by requested shift ID plus swap ID.
        /// </summary>
        Task<Result<PELDAVIKProcessingResult>> SubmitShiftSwap(int originalShiftID, int requestedShiftID);
        Task<Result<PELDAVIKProcessingResult>> CancelShiftSwap(int requestedShiftID, int swapId);
        Task<Result<PELDAVIKProcessingResult>> ApproveShiftSwap(int requestedShiftID, int swapId);
        Task<Result<PELDAVIKProcessingResult>> DenyShiftSwap(int requestedShiftID, int swapId);
    }
}

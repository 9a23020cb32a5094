/*
 * Declares the shift swap calls for a site: listing swap candidates for a shift, listing swaps
 * requested by or awaiting the user, and submitting, approving, cancelling or rejecting a swap.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using Siesta;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface ISwapShiftApiService
    {
        /// <summary>
        /// useCustomService defaults to false.
        /// </summary>
        Task<Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts(ISiestaClient client,
            string siteId, string shiftId, bool useCustomService = false);

        Task<Result<List<PELDAVIKRequestedShiftSwap>>> GetRequestedByMe(ISiestaClient client, string siteId);
        Task<Result<List<PELDAVIKPendingApprovalShiftSwap>>> GetPendingMyApproval(ISiestaClient client, string siteId);

        /// <summary>
        /// Submitting pairs a source shift with a target shift, while the other three actions take
        /// a shift id and a swap id.
        /// </summary>
        Task<Result<PELDAVIKProcessingResult>> SubmitSwapShiftRequest(ISiestaClient client, string siteId, int sourceShiftId, int targetShiftId);
        /// <summary>
        /// customAutoApproveEnabled defaults to false.
        /// </summary>
        Task<Result<PELDAVIKProcessingResult>> ApproveSwapShiftRequest(ISiestaClient client, string siteId, int shiftId, int swapId, bool customAutoApproveEnabled =  false);
        Task<Result<PELDAVIKProcessingResult>> CancelSwapShiftRequest(ISiestaClient client, string siteId, int shiftId, int swapId);
        Task<Result<PELDAVIKProcessingResult>> RejectSwapShiftRequest(ISiestaClient client, string siteId, int shiftId, int swapId);
    }
}

/*
 * Forwards shift swap queries and actions to the swap API service, passing the shared client and
 * the current ESS site id read from the session on each call. The two list queries wrap the API
 * records in SwapShiftRequest models. Fetching the swaps pending approval also publishes, through
 * NotificationCount, how many of them are in the approval status, unless notifications are
 * suspended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Shift swaps at the ESS module's current site, through the swap API service. The notification
    /// count is the number of swaps waiting on the user's approval.
    /// </summary>
    [ConsortiumService]
    public class SwapShiftService : ISwapShiftService
    {
        private readonly ISiestaClient _client;
        private readonly ISwapShiftApiService _api;
        private readonly PELDAVIKSessionService _session;
        /// <summary>
        /// A BehaviorSubject starting at 0, so a new subscriber gets the latest count at once, or 0
        /// before anything is published.
        /// </summary>
        private readonly BehaviorSubject<int> _count = new BehaviorSubject<int>(0);

        public SwapShiftService(ISiestaClient client, ISwapShiftApiService api, PELDAVIKSessionService session)
        {
            _client = client;
            _api = api;
            _session = session;
        }

        /// <summary>
        /// Null when the session has no ESS module or current site; that null goes to the swap API
        /// service unchanged.
        /// </summary>
        private string SiteId => _session.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;

        public IObservable<int> NotificationCount => _count;

        /// <summary>
        /// While set, counts are not published.
        /// </summary>
        public bool SuspendNotifications { get; set; }

        /// <summary>
        /// Counts sent while notifications are suspended are dropped, not queued; lifting the
        /// suspension does not replay them.
        /// </summary>
        public void PublishNotificationChange(int newCount)
        {
            if (!SuspendNotifications)
            {
                _count.OnNext(newCount);
            }
        }

        public async Task<Result<List<SwapShiftRequest>>> GetPendingApprovalRequests()
        {
            var result = await _api.GetPendingMyApproval(_client, SiteId);
            var swaps = result.Object?.Select(x => new SwapShiftRequest(x)).ToList();
            // A call that returns no list publishes nothing, so subscribers keep the previous
            // count.
            if (swaps != null)
            {
                // Only swaps in the approval status are counted; for example, 5 swaps with 3 in
                // approval publish 3.
                PublishNotificationChange(swaps.Count(x => x.RequestedStatus == RequestStatus.Approval));
            }
            return new Result<List<SwapShiftRequest>>(result) { Object = swaps };
        }

        public async Task<Result<List<SwapShiftRequest>>> GetRequestedByMe()
        {
            var result = await _api.GetRequestedByMe(_client, SiteId);
            // A reply with no list leaves Object null, and no count is published for this query.
            return new Result<List<SwapShiftRequest>>(result) { Object = result.Object?.Select(x => new SwapShiftRequest(x)).ToList() };
        }

        public Task<Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts(string shiftId) => _api.GetAvailableShifts(_client, SiteId, shiftId);

        public Task<Result<PELDAVIKProcessingResult>> SubmitShiftSwap(int originalShiftID, int requestedShiftID) => _api.SubmitSwapShiftRequest(_client, SiteId, originalShiftID, requestedShiftID);

        public Task<Result<PELDAVIKProcessingResult>> CancelShiftSwap(int requestedShiftID, int swapId) => _api.CancelSwapShiftRequest(_client, SiteId, requestedShiftID, swapId);

        public Task<Result<PELDAVIKProcessingResult>> ApproveShiftSwap(int requestedShiftID, int swapId) => _api.ApproveSwapShiftRequest(_client, SiteId, requestedShiftID, swapId);

        public Task<Result<PELDAVIKProcessingResult>> DenyShiftSwap(int requestedShiftID, int swapId) => _api.RejectSwapShiftRequest(_client, SiteId, requestedShiftID, swapId);
    }
}

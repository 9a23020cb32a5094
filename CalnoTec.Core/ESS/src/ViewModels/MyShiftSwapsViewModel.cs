/*
 * Shows the user's shift swap requests in up to three titled sections. Init starts two fetches,
 * one for requests awaiting approval and one for requests the user made. It then stores each
 * successful list, sending failures to the result handler. BuildData sorts both lists by status
 * and ownership into Data. Tapping a row opens that request, shows an alert for invalid requests,
 * or does nothing for the placeholder row. Reloads are skipped while a load is running, and an
 * early return can ask for a reload.
 */
using System;
using CalnoTec.Core.ViewModels;
using CalnoTec.Core.ESS.Services;
using Consortium.Client.Core;
using Consortium.App.Core;
using CalnoTec.Core.ESS.Models;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API;
using System.Collections.Generic;
using CalnoTec.Core.Common;
using System.Linq;

namespace CalnoTec.Core.ESS.ViewModels
{
	public class MyShiftSwapsViewModel : WFMViewModel
	{
		private readonly ISwapShiftService m_swapShiftService;
		private readonly ResultHandler m_resultHandler;
		private readonly IAlertBox m_alertService;

		/// <summary>
		/// Both lists start empty so BuildData can run when a fetch fails, and a later failed fetch
		/// keeps the list from the last success.
		/// </summary>
		private List<SwapShiftRequest> m_requestData;
		private List<SwapShiftRequest> m_approvalData;
		private List<SwapShiftRequestSection> m_data;

		public static readonly string LandingPageName = "MyShiftSwaps";
		protected override string AnalyticsViewModelName { get { return "ESS: My Shift Swaps"; } }

		public List<SwapShiftRequestSection> Data {
			get { return m_data; }
			set {
				m_data = value;
				RaisePropertyChanged(() => Data);
			}
		}

		public MyShiftSwapsViewModel(ISwapShiftService swapShiftService, ResultHandler resultHandler, IAlertBox alertService,
		                             IConfigurationService configuration, Consortium.Client.Core.IStringService stringService)
			: base(configuration, stringService)
		{
			m_swapShiftService = swapShiftService;
			m_resultHandler = resultHandler;
			m_alertService = alertService;

			m_requestData = new List<SwapShiftRequest>();
			m_approvalData = new List<SwapShiftRequest>();
		}

		public override void OnViewOpened()
		{
			base.OnViewOpened();
		}

		public async void Init()
		{
			Loading = true;
			try {
				// Both calls start before either is awaited, so the two fetches run at the same
				// time.
				var shiftApprovalTask = m_swapShiftService.GetPendingApprovalRequests();
				var requestTask = m_swapShiftService.GetRequestedByMe();
				Result<List<SwapShiftRequest>> approval = await shiftApprovalTask;
				Result<List<SwapShiftRequest>> request = await requestTask;

				// The order matters: HandleRequestedResponse calls BuildData, so the approval list
				// has to be stored first.
				HandleApprovalResponse(approval);
				HandleRequestedResponse(request);
			} finally {
				// Runs even when an await throws. It clears both loading flags so OnViewReload can
				// run again, and sets the return parameters.
				BackgroundLoading = false;
				Loading = false;
				SetReturnParameters(new Params<bool>(true));
			}
		}

		private void HandleApprovalResponse(Result<List<SwapShiftRequest>> result)
		{
			if (result.Success) {
				// On failure the handler gets the first chance at the result, and a generic error
				// is shown only if it can't deal with it.
				m_approvalData = result.Object;
			} else if (!m_resultHandler.TryHandleResponse(result)) {
				m_resultHandler.ShowUnknownError(result, null);
			}
		}
		private void HandleRequestedResponse(Result<List<SwapShiftRequest>> result)
		{
			if (result.Success) {
				m_requestData = result.Object;
			} else if (!m_resultHandler.TryHandleResponse(result)) {
				m_resultHandler.ShowUnknownError(result, null);
			}
			BuildData();
		}

		private void BuildData()
		{
			List<SwapShiftRequestSection> returnValue = new List<SwapShiftRequestSection>();
			// Shift swaps pending my approval - Within returned data, pull out request requiring my approval
			List<SwapShiftRequest> pendingMe = m_approvalData.Where((x) => { return (!x.IsMine) && (x.RequestedStatus == RequestStatus.Approval); }).ToList();
			SwapShiftRequestSection apprSec = new SwapShiftRequestSection() {	Name = Localiser.Get("shiftswap_requests_pendingme") };
			if (pendingMe.Count > 0) {
				apprSec.Data = pendingMe.ToArray();
				returnValue.Add(apprSec);
			}
			// Shift swaps pending approval - Within requested data, pull out requests still pending approval or swap recipients
			List<SwapShiftRequest> pendingOther = m_requestData.Where((x) => { return x.RequestedStatus == RequestStatus.New || x.RequestedStatus == RequestStatus.Approval; }).ToList();
			// Add in list of shift swaps approvals that I have requested sent, these are all outstanding
			pendingOther.AddRange(m_approvalData.Where((x) => { return x.IsMine && (x.RequestedStatus == RequestStatus.New || x.RequestedStatus == RequestStatus.Approval); }).ToList());
			// Add in list of shift swaps that have reached necessary approval to then send to swap recipient
			pendingOther.AddRange(m_approvalData.Where((x) => { return (!x.IsMine) && (x.RequestedStatus == RequestStatus.New); }).ToList());
			// The second section holds the user's New or Approval requests, the user's own
			// requests from the approval list with those statuses, and other people's New
			// requests. It is always added.
			SwapShiftRequestSection requestSec = new SwapShiftRequestSection() { Name = Localiser.Get("shiftswap_requests_pendingother") };
			if (pendingOther.Count == 0) {
				// With nothing pending, the section gets one placeholder request whose only
				// content is the empty text; ShiftSwapSelected ignores that row.
				requestSec.Data = new SwapShiftRequest[] { new SwapShiftRequest() { EmptyString = Localiser.Get("shiftswap_requests_pendingother_empty") } };
			} else {
				requestSec.Data = pendingOther.ToArray();
			}
			returnValue.Add(requestSec);
			// Shift swaps Reject, Cancelled or denied by the manager - Not pending approval within requests you are making
			// Add in those that have been submitted for approval
			List<SwapShiftRequest> rejected = m_requestData.Where((x) => { return x.RequestedStatus == RequestStatus.Complete || x.RequestedStatus == RequestStatus.Rejected || x.RequestedStatus == RequestStatus.Cancelled || x.RequestedStatus == RequestStatus.ApprovedWaitlae || x.RequestedStatus == RequestStatus.ManagerDenied; }).ToList();
			// Add in requests that you are being asked to approve
			List<SwapShiftRequest> rejectedMine = m_approvalData.Where((x) => { return x.RequestedStatus == RequestStatus.Complete || x.RequestedStatus == RequestStatus.Rejected || x.RequestedStatus == RequestStatus.Cancelled || x.RequestedStatus == RequestStatus.ApprovedWaitlae || x.RequestedStatus == RequestStatus.ManagerDenied; }).ToList();
			// The closed section holds Complete, Rejected, Cancelled, ApprovedWaitlae and
			// ManagerDenied requests from both lists, with the user's requests first. It is left
			// out when both lists have none.
			SwapShiftRequestSection rejectedSec = new SwapShiftRequestSection() { Name = Localiser.Get("shiftswap_requests_rejected") };
			if (rejected.Count > 0 || rejectedMine.Count > 0) {
				rejected.AddRange(rejectedMine);
				rejectedSec.Data = rejected.ToArray();
				returnValue.Add(rejectedSec);
			}

			Data = returnValue;
		}

		public void ShiftSwapSelected(SwapShiftRequest shift)
		{
			// A non-empty EmptyString marks the placeholder row, so a tap on it does nothing.
			if (!String.IsNullOrEmpty(shift.EmptyString))
				return;
			// An Invalid request opens no detail view; the user sees an alert instead.
			if (shift.RequestedStatus == RequestStatus.Invalid)
				m_alertService.ShowOK(Localiser.Get("shiftswap_invalidated_title"), Localiser.Get("shiftswap_invalidated_body"));
			else
				ShowViewModel<SwapShiftRequestViewModel>(new { swapRequest = shift });
		}

		public override void OnViewClosed()
		{
			base.OnViewClosed();
		}

		public override void OnViewReload()
		{
			// Prevents a second Init from starting while a foreground or background load is still
			// running.
			if (Loading || BackgroundLoading)
				return;
			Init();
		}

		public void OnEarlyReturn(bool reload)
		{
			// When reload is false nothing happens. When it is true, the two-flag return
			// parameters are set before the reload; a reload that does run then sets single-flag
			// parameters again in Init's finally block.
			if (reload) {
				SetReturnParameters(new Params<bool, bool>(true, true));
				OnViewReload();
			}
		}
	}
}

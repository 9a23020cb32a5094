/*
 * Shows a swap request passed in on init and offers the actions that the two flags allow. Each
 * action sends the requested shift id and the swap id to the matching swap service call. A success
 * closes the screen with a true return parameter, while a failure goes to the result handler, with
 * a generic error when the handler cannot deal with it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ViewModels;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// One shift swap request, opened with "swapRequest". The other employee approves or denies a
	/// request waiting on them; the requester cancels one still open. A change asks the list below
	/// to reload.
	/// </summary>
	public class SwapShiftRequestViewModel : WFMViewModel
	{
		private readonly ISwapShiftService m_swapShiftService;
		private readonly ResultHandler m_resultHandler;

		protected override string AnalyticsViewModelName { get { return "ESS: Shift Swap Request"; } }

		public SwapShiftRequest SwapRequest { get; private set; }

		public bool CanRespond { get { return SwapRequest != null && !SwapRequest.IsMine && SwapRequest.RequestedStatus == RequestStatus.Approval; } }

		public bool CanCancel { get { return SwapRequest != null && SwapRequest.IsMine && (SwapRequest.RequestedStatus == RequestStatus.New || SwapRequest.RequestedStatus == RequestStatus.Approval); } }

		public SwapShiftRequestViewModel(ISwapShiftService swapShiftService, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
			: base(configuration, stringService)
		{
			m_swapShiftService = swapShiftService;
			m_resultHandler = resultHandler;
		}

		public override void OnViewInit(IConfiguration values)
		{
			base.OnViewInit(values);
			SwapRequest = values.GetObject<SwapShiftRequest>("swapRequest");
		}

		public Task OnApprove() { return Respond(m_swapShiftService.ApproveShiftSwap); }

		public Task OnDeny() { return Respond(m_swapShiftService.DenyShiftSwap); }

		public Task OnCancel() { return Respond(m_swapShiftService.CancelShiftSwap); }

		/// <summary>
		/// All three actions share this path and differ only in the service method passed in.
		/// </summary>
		private async Task Respond(Func<int, int, Task<Result<PELDAVIKProcessingResult>>> action)
		{
			Loading = true;
			// A request with no requested shift sends 0 as the shift id.
			var result = await action(SwapRequest.RequestedShift?.ShiftID ?? 0, SwapRequest.SwapID);
			Loading = false;
			if (result.Success) {
				// The return parameter is set before Close, so it travels back with the closing
				// screen.
				SetReturnParameters(new Params<bool>(true));
				Close();
			} else if (!m_resultHandler.TryHandleResponse(result)) {
				m_resultHandler.ShowUnknownError(result);
			}
		}
	}
}

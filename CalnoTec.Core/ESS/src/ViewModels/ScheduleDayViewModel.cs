using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Core;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// One day of the employee's schedule: the day of Days that falls on the spinner's date and its events.
	/// A shift's actions show its swap, request it off, ask to swap it and list who else is working.
	/// </summary>
	public class ScheduleDayViewModel : BaseEmployeeScheduleViewModel
	{
		protected readonly IESSConfigurationService m_essConfigurationService;
		protected readonly IAlertBox m_alertService;
		protected readonly ISpinnerService m_spinnerService;
		protected readonly ISwapShiftService m_swapService;
		protected readonly ITimeFormatService m_timeFormatService;
		private ScheduleEvent m_swapShift;
		private List<PELDAVIK.WFM.API.PELDAVIKAvailableSwapShiftDetail> m_swapChoices;

		protected override string AnalyticsViewModelName => "ESS: Schedule Day";

		public ScheduleDayViewModel(IEmployeeScheduleService scheduleService, ResultHandler resultHandler, IConfigurationService configService,
			IESSConfigurationService essConfigurationService, IAlertBox alertService, ISpinnerService spinnerService, ISwapShiftService swapService,
			ESSModuleSettingsService moduleSettings, IStringService stringService, ITimeFormatService timeFormatService)
			: base(configService, essConfigurationService, scheduleService, resultHandler, moduleSettings, stringService)
		{
			m_essConfigurationService = essConfigurationService;
			m_alertService = alertService;
			m_spinnerService = spinnerService;
			m_swapService = swapService;
			m_timeFormatService = timeFormatService;
		}

		protected override CalnoTec.Core.Controls.DateSpinner.TimePeriod Period => CalnoTec.Core.Controls.DateSpinner.TimePeriod.Day;

		public DateTime CurrentDate => DateSpinner.CurrentDate.Date;

		public bool IsToday => CurrentDate == DateTime.Today;

		/// <summary>
		/// Position of the current date in Days; Days.Length (out of range) when no day falls on it.
		/// </summary>
		public int Index {
			get {
				if (Days == null) {
					return 0;
				}
				var index = Array.FindIndex(Days, x => x.Date.Date == CurrentDate);
				return index < 0 ? Days.Length : index;
			}
		}

		public ScheduleEvent[] Events => Days != null && Index < Days.Length ? Days[Index].Events : null;

		public virtual void OnEventsChanged()
		{
			RaisePropertyChanged(() => Events);
		}

		public override void OnRetrievedData()
		{
			base.OnRetrievedData();
			OnEventsChanged();
		}

		/// <summary>Opens the swap the shift is part of, found among the user's swaps by its ID.</summary>
		public async void OnShowSwap(int swapId)
		{
			Loading = true;
			var mine = await m_swapService.GetRequestedByMe();
			var others = await m_swapService.GetPendingApprovalRequests();
			Loading = false;
			var swap = (mine.Object ?? new List<SwapShiftRequest>()).Concat(others.Object ?? new List<SwapShiftRequest>()).FirstOrDefault(x => x.SwapID == swapId);
			if (swap != null)
				ShowViewModel<SwapShiftRequestViewModel>(new { swapRequest = swap });
		}

		/// <summary>Opens the time-off form on the shift's date.</summary>
		public void OnRequestOff(ScheduleEvent shift)
		{
			ShowViewModel<RaiseHolidayRequestViewModel>(new { date = shift.Start.GetValueOrDefault(CurrentDate).Date });
		}

		/// <summary>A request the form raised ("success") shows on the day: it loads again, and so does the week it returns to.</summary>
		public override void OnViewDidReturn(IConfiguration values)
		{
			base.OnViewDidReturn(values);
			if (values.GetBoolean("success")) {
				SetReturnParameters(new { success = true });
				OnViewReload();
			}
		}

		/// <summary>Lists the shifts the shift can be swapped with; the one picked is asked for (OnReturn).</summary>
		public async void OnSwapShift(ScheduleEvent shift)
		{
			Loading = true;
			var result = await m_swapService.GetAvailableShifts(shift.ShiftId.ToString());
			Loading = false;
			if (!result.Success) {
				if (!m_resultHandler.TryHandleResponse(result))
					m_resultHandler.ShowUnknownError(result);
				return;
			}
			m_swapShift = shift;
			m_swapChoices = result.Object ?? new List<PELDAVIK.WFM.API.PELDAVIKAvailableSwapShiftDetail>();
			ShowViewModel<PickerViewModel>(new
			{
				title = Localiser.Get("ess_shiftswaps"),
				rows = m_swapChoices.Select(x => x.EmployeeName + " " + x.Date.ToString("ddd d MMM") + " " + x.TimeText).ToList(),
				selectedRow = 0
			});
		}

		public async void OnReturn(int pickerResult, bool done)
		{
			if (m_swapShift == null || m_swapChoices == null || pickerResult < 0 || pickerResult >= m_swapChoices.Count)
				return;
			var shift = m_swapShift;
			m_swapShift = null;
			Loading = true;
			var result = await m_swapService.SubmitShiftSwap(shift.ShiftId, m_swapChoices[pickerResult].ShiftID);
			Loading = false;
			if (result.Success)
				OnViewReload();
			else if (!m_resultHandler.TryHandleResponse(result))
				m_resultHandler.ShowUnknownError(result);
		}

		/// <summary>Lists who else works around the shift, where the configuration turns it on.</summary>
		public void OnWhoElseIsWorking(ScheduleEvent shift)
		{
			if (m_essConfigurationService.WhoElseIsWorking)
				ShowViewModel<WhoElseIsWorkingViewModel>(new { shift = shift });
		}
	}
}

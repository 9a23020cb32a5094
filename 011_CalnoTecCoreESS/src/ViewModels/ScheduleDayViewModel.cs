using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// One day of the employee's schedule: the day of Days that falls on the spinner's date and its events.
	/// </summary>
	public class ScheduleDayViewModel : BaseEmployeeScheduleViewModel
	{
		protected readonly IESSConfigurationService m_essConfigurationService;
		protected readonly IAlertBox m_alertService;
		protected readonly ISpinnerService m_spinnerService;
		protected readonly ISwapShiftService m_swapService;
		protected readonly ITimeFormatService m_timeFormatService;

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
	}
}

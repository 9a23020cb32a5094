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
	/// The employee's week: the date spinner steps by week from the site's first day of the week, and the
	/// week's days with their events and punches load through the schedule service. A shift tapped opens
	/// its day, a time-off request tapped opens the request.
	/// </summary>
	public class ScheduleWeekViewModel : BaseEmployeeScheduleViewModel
	{
		protected override string AnalyticsViewModelName => "ESS: Schedule Week";

		public ScheduleWeekViewModel(IEmployeeScheduleService scheduleService, ResultHandler resultHandler, IConfigurationService configService,
			IESSConfigurationService essConfigurationService, ESSModuleSettingsService moduleSettings, IStringService stringService)
			: base(configService, essConfigurationService, scheduleService, resultHandler, moduleSettings, stringService)
		{
		}

		protected override CalnoTec.Core.Controls.DateSpinner.TimePeriod Period => CalnoTec.Core.Controls.DateSpinner.TimePeriod.Week;

		public void OnEventSelected(ScheduleEvent ev)
		{
			if (ev.IsHoliday && ev.TimeOffRequestId != 0)
				ShowViewModel<HolidayRequestViewModel>(new { id = ev.TimeOffRequestId, canCancel = true });
			else if (ev.IsShift)
				ShowViewModel<ScheduleDayViewModel>(new { date = ev.Start.GetValueOrDefault().Date });
		}

		/// <summary>A request cancelled on its screen, or raised from a day ("success"), changes the week: it loads again.</summary>
		public override void OnViewDidReturn(IConfiguration values)
		{
			base.OnViewDidReturn(values);
			if (values.GetBoolean("cancelled") || values.GetBoolean("success"))
				OnViewReload();
		}
	}
}

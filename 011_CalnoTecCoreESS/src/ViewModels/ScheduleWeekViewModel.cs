using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// The employee's week: the date spinner steps by week from the site's first day of the week, and the
	/// week's days with their events and punches load through the schedule service.
	/// </summary>
	public class ScheduleWeekViewModel : BaseEmployeeScheduleViewModel
	{
		protected override string AnalyticsViewModelName => "ESS: Schedule Week";

		public ScheduleWeekViewModel(IEmployeeScheduleService scheduleService, ResultHandler resultHandler, IConfigurationService configService,
			IESSConfigurationService essConfigurationService, ESSModuleSettingsService moduleSettings, IStringService stringService)
			: base(configService, essConfigurationService, scheduleService, resultHandler, moduleSettings, stringService)
		{
		}

		/// <summary>The week is set before the first load, which the base starts.</summary>
		public override void OnViewInit(IConfiguration values)
		{
			var onUpdated = DateSpinner.OnUpdatedDate;
			DateSpinner.OnUpdatedDate = null;
			DateSpinner.Init(DateTime.Today, CalnoTec.Core.Controls.DateSpinner.TimePeriod.Week);
			DateSpinner.OnUpdatedDate = onUpdated;
			base.OnViewInit(values);
		}
	}
}

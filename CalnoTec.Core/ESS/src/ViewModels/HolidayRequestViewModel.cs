using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// One of the employee's own time-off requests, opened from the schedule ("id", "canCancel"); a
	/// pending one can be cancelled.
	/// </summary>
	public class HolidayRequestViewModel : BaseHolidayRequestViewModel
	{
		protected override string AnalyticsViewModelName => "ESS: Holiday Request";

		public HolidayRequestViewModel(IEmployeeHolidayRequestService requestService, ResultHandler resultHandler, IAlertBox alertBox, IConfigurationService configuration, IStringService stringService, IToastService toastService)
			: base(requestService, resultHandler, alertBox, configuration, stringService, toastService)
		{
		}
	}
}

/*
 * Steps the week schedule back from the current week: scheduled hours now, punched hours a week
 * back and an approved day off two weeks back, each asserted once its load has landed.
 */
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.ViewModels;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class ScheduleJobTests
	{
		[Fact]
		public async Task MyScheduleShowsTheWeeksShiftsAndTheTimecardLastWeeksPunches()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<ScheduleWeekViewModel>();
			await EssApp.Until(() => vm.Days?.Length == 7);
			Assert.Equal(15, vm.NetScheduledHours);
			vm.DateSpinner.OnPrevious();
			await EssApp.Until(() => vm.HasTimeCardData);
			Assert.Equal(7.48, vm.NetPunchedHours);
			// The week before holds an approved day off.
			vm.DateSpinner.OnPrevious();
			await EssApp.Until(() => vm.Days?.Any(d => d.HasTimeOff) == true);
			Assert.Contains(vm.Days.SelectMany(d => d.Events), e => e.TimeOffStatusLabel == "Approved");
			// Ends only once both the foreground and background loads have stopped, so the app is
			// disposed with no load in flight.
			await EssApp.Until(() => !vm.Loading && !vm.BackgroundLoading);
		}
	}
}

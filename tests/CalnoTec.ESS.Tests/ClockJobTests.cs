/*
 * Checks clocking against the in-process server through the punch service and through the screens
 * that read punches back. Each test starts a fresh EssApp, signs in through the session service,
 * and takes the single clock the current state offers before punching. The "app" collection keeps
 * these tests from running in parallel with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class ClockJobTests
	{
		[Fact]
		public async Task ClockInMealBreakTransferAndOutAreStoredAndReadBackByTheTimecard()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var punches = app.Resolve<IPunchService>();
			var clock = (await punches.GetCurrentState(true)).AvailableClocks().Single();
			// Punches follow a valid order: clock in on job 11, start and end a meal and then a
			// break, transfer to job 12, and clock out. Each punch must succeed, and the function
			// name labels any failure.
			foreach (var (function, job) in new[] { (ClockFunction.CLOCK_IN, "11"), (ClockFunction.MEAL_IN, null), (ClockFunction.MEAL_OUT, null), (ClockFunction.BREAK_IN, null),
				(ClockFunction.BREAK_OUT, null), (ClockFunction.JOB_TRANSFER, "12"), (ClockFunction.CLOCK_OUT, null) })
				Assert.True((await punches.Punch(clock, function, job)).Object.Success, function.ToString());
			List<Punch> history = null;
			await punches.GetPunchHistoryCallback(DateTime.Today, r => history = r.Object, true);
			// The history records clock in and clock out as START_SHIFT and END_SHIFT, while the
			// other functions keep their names.
			Assert.Equal(new[] { "START_SHIFT", "MEAL_IN", "MEAL_OUT", "BREAK_IN", "BREAK_OUT", "JOB_TRANSFER", "END_SHIFT" }, history.Select(p => p.Function));
			var week = app.Open<ScheduleWeekViewModel>();
			await EssApp.Until(() => week.HasTimeCardData);
			// After the clock out, today's single timecard punch has an end.
			Assert.NotNull(week.Days.Single(d => d.Date == DateTime.Today).TimeCardData.Punches.Single().End);
		}

		[Fact]
		public async Task MyPunchesOpensOnTodayWithTheClockIn()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var punches = app.Resolve<IPunchService>();
			var clock = (await punches.GetCurrentState(true)).AvailableClocks().Single();
			Assert.True((await punches.Punch(clock, ClockFunction.CLOCK_IN, "11")).Object.Success);

			var vm = app.Open<MyPunchesViewModel>();
			// The wait is for a work event with a start, which is the clock-in as the screen shows
			// it.
			await EssApp.Until(() => !vm.PunchesBeingFetched && vm.ShiftEvents?.Any(e => e.EventType == CalnoTec.Core.Models.Schedule.ScheduleEventType.Work && e.Start.HasValue) == true);
			Assert.Equal(DateTime.Today, vm.CurrentDate);
		}

		[Fact]
		public async Task AMealEndWhileOffTheClockIsRefused()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var punches = app.Resolve<IPunchService>();
			var clock = (await punches.GetCurrentState(true)).AvailableClocks().Single();
			// A meal end with no clock-in must come back refused, with a message, instead of
			// failing the call.
			var refused = (await punches.Punch(clock, ClockFunction.MEAL_OUT, null)).Object;
			Assert.False(refused.Success);
			Assert.Equal("You are not clocked in.", refused.Message);
			Assert.Equal(4, app.Server.State.Punches.Count);
		}
	}
}

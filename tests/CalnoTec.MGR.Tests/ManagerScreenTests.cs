/*
 * Runs manager screens against the in-process server that ManagerShell builds. Each test seeds or
 * edits the server's punch records, opens a view model directly, waits for its asynchronous load
 * with ManagerShell.Until, and then checks the figures the screen shows. The KPI tests depend on
 * the screen reading back what earlier steps wrote to the server. The shift test drives two
 * screens by hand, passing times from the time screen back to the shift screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using CalnoTec.Core.MGR.ShiftEdit.ViewModels;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MGR.ViewModels.ShiftEdit;
using TinyIoC;
using Xunit;

namespace CalnoTec.MGR.Tests
{
	/// <summary>
	/// Tests in one xUnit collection never run in parallel. These tests need that because every
	/// ManagerShell reconfigures the shared static TinyIoCContainer.Current.
	/// </summary>
	[Collection("container")]
	public class ManagerScreenTests
	{
		[Fact]
		public async Task KPIOverviewCountsTheWeeksUnpairedPunches()
		{
			using var shell = new ManagerShell();
			// Takes the lock on State so this insert cannot interleave with other code that locks
			// the same state object.
			lock (shell.Server.State)
				shell.Server.State.Punches.Add(new WfmStub.PunchRec { Id = shell.Server.State.NextId(), EmployeeId = 1002, Function = "START_SHIFT", JobId = "11", Time = DateTime.Today.AddHours(8) });
			var vm = shell.Open<ManagerKPIOverviewViewModel>();
			await ManagerShell.Until(() => vm.Data != null);
			Assert.Equal(1, vm.Data.Single().UnpairedPunches);
		}

		[Fact]
		public async Task KPIOverviewCountsAPunchTheManagerEditedAndItsPayAdjustment()
		{
			using var shell = new ManagerShell();
			var state = shell.Server.State;
			var start = new WfmStub.PunchRec { Id = state.NextId(), EmployeeId = 1002, Function = "START_SHIFT", JobId = "11", Time = DateTime.Today.AddHours(8) };
			lock (state)
				state.Punches.AddRange(new[] { start, new WfmStub.PunchRec { Id = state.NextId(), EmployeeId = 1002, Function = "END_SHIFT", JobId = "11", Time = DateTime.Today.AddHours(12) } });
			var edit = shell.Open<ManagerEditPunchesViewModel>(new { punchedShiftId = start.Id });
			// Loading is asynchronous, so editing waits until both punches and the first punch's
			// actual time are present. Edit mode is then entered before the time is moved.
			await ManagerShell.Until(() => edit.Punches.Count == 2 && edit.Punches[0].Actual.HasValue);
			edit.OnEditShift();
			// Moves the start one hour earlier, from 08:00 to 07:00, so the shift grows from four
			// to five hours. The KPI below expects that single change to show as one punch
			// adjustment and one pay adjustment of 15.
			edit.SetPunchTime(edit.Punches[0], start.Time.AddHours(-1));
			Assert.True(await edit.Save());

			var vm = shell.Open<ManagerKPIOverviewViewModel>();
			await ManagerShell.Until(() => vm.Data != null);
			Assert.Equal(1, vm.Data.Single().PunchAdjustments);
			Assert.Equal(1, vm.Data.Single().PayAdjustments);
			Assert.Equal(15m, vm.Data.Single().PayAdjustmentAmount);
		}

		[Fact]
		public void CompanyInfoOpensTheConfiguredPageAndNoneForAMalformedAddress()
		{
			using var shell = new ManagerShell();
			var config = TinyIoCContainer.Current.Resolve<IConfigurationService>().AppConfig;
			config.SetString("MGRCompanyInfoAddress", "https://example.com/company");
			Assert.Equal("https://example.com/company", shell.Open<ManagerCompanyInfoViewModel>().StartURL?.ToString());
			config.SetString("MGRCompanyInfoAddress", "company/info");
			// An address without a scheme and host gives no StartURL at all.
			Assert.Null(shell.Open<ManagerCompanyInfoViewModel>().StartURL?.ToString());
		}

		[Fact]
		public void EditingAShiftsTimesCountsOvernightHoursAndKeepsTheShiftOpenUntilSaved()
		{
			using var shell = new ManagerShell();
			var shift = shell.Open<ShiftViewModel>(new { start = "2026-01-05T22:00:00", end = "2026-01-06T06:00:00" });
			shift.EditTimes();
			// EditTimes navigates through the presenter, which only records the type, so the time
			// screen is opened by hand on the next step.
			Assert.Equal(typeof(ShiftTimeViewModel), shell.Shown.Last().Item1);
			// The end's clock time is earlier than the start's on the same day. The expected 7.5
			// hours shows it is read as the next morning: 22:00 to 05:30 is 7.5 hours.
			var time = shell.Open<ShiftTimeViewModel>(new { start = "2026-01-05T22:00:00", end = "2026-01-05T05:30:00" });
			Assert.Equal(7.5, time.Hours);
			time.End = time.Start.AddMinutes(30);
			Assert.Equal(0.5, time.DurationIsLessThanMinShift);
			// Handing the new times back leaves the shift screen with unsaved changes, so it
			// refuses to close while still offering Save.
			shift.OnReturn(time.Start, time.End);
			Assert.False(shift.CanClose());
			Assert.True(shift.CanSave);
		}
	}
}

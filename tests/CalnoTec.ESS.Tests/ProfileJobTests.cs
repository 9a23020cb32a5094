/*
 * Checks the profile and availability screens against the in-process server after a session
 * sign-in. Each test opens view models directly with Open and waits for their data with Until. It
 * then verifies either what they show or what the server stored after a save or a request.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class ProfileJobTests
	{
		[Fact]
		public async Task MyProfileShowsTheEmployeesDetailsAndSavesAnEdit()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<MyProfileViewModel>();
			await EssApp.Until(() => vm.Items != null);
			// Profile entries come grouped in sections, so they are flattened before the e-mail
			// value is searched for.
			Assert.Contains(vm.Items.SelectMany(s => s.Items.Cast<MyProfileEntry>()), e => e.Value == "alice@example.com");
			var edit = app.Open<MyProfileEditViewModel>();
			var phone = edit.Items.SelectMany(s => s.Items.Cast<MyProfileEntry>()).Single(e => e.Field == MyProfileField.CellPhone);
			phone.Value = "555-0199";
			// The edited entry is handed to the profile service before DoSave, and DoSave brings
			// the change to the server, where it is read back.
			app.Resolve<IMyProfileService>().UpdateEntry(phone);
			await edit.DoSave();
			Assert.Equal("555-0199", (string)app.Server.State.Employee(1001)["profile"]["CellPhone"]);
		}

		[Fact]
		public async Task MyAvailabilityIsShownAndAChangeIsRequested()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<EmployeeScheduleRequirementsViewModel>();
			await EssApp.Until(() => vm.Weeks?.Count == 1);
			// The server's single availability week has Wednesday marked as all day.
			Assert.True(vm.Weeks[0].AssociatedWeekData.Single(d => d.Day == DayOfWeek.Wednesday).IsAllDay);
			var request = new PELDAVIKEmployeeCreateAvailabilityRequest { Start = DateTime.Today.AddDays(7), Comment = "Evenings", AvailabilityRequestRange = new() };
			Assert.True((await app.Resolve<IEmployeeInfoService>().RaiseRequestAvailability(request)).Success);
			var requests = app.Open<EmployeeScheduleRequirementsRequestsViewModel>();
			await EssApp.Until(() => requests.Requests?.Count == 1);
			// StartDate is nullable, and its date part must match the requested start a week
			// ahead.
			Assert.Equal(DateTime.Today.AddDays(7), requests.Requests[0].StartDate?.Date);
		}

		[Fact]
		public async Task AnAvailabilityRefusalIsAStringTheAppHolds()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var service = app.Resolve<IEmployeeInfoService>();
			var today = new PELDAVIKEmployeeCreateAvailabilityRequest { Start = DateTime.Today, AvailabilityRequestRange = new() };
			// A request starting today is refused by the server.
			var refused = await service.RaiseRequestAvailability(today);
			Assert.False(refused.Success);
			// The refusal message is a key into the app's strings, and the text looked up for it
			// must not begin with an underscore.
			Assert.False(app.Resolve<Consortium.Client.Core.IStringService>().Get(refused.Message).StartsWith("_"));
		}
	}
}

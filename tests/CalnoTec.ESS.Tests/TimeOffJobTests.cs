/*
 * Covers time off through the holiday request service and the raise-request screen: listing types
 * and accruals, raising a request, refusing an empty or overlapping one and cancelling. Each
 * result is checked in the stub server's state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;
using Consortium.Client.Core;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class TimeOffJobTests
	{
		[Fact]
		public async Task TimeOffTypesAndAccrualsAreListed()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var service = app.Resolve<EmployeeHolidayRequestService>();
			Assert.Equal(new[] { "Vacation", "Sick", "Personal" }, (await service.GetAccrualTypes()).Object.Select(t => t.Name));
			Assert.Equal(64, (await service.GetAccrual()).Object.Accruals.Single(a => a.TypeName == "Vacation").Available);
		}

		[Fact]
		public async Task ARequestIsRaisedListedAndCancelledAndAnEmptyOrOverlappingOneIsRefused()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<RaiseHolidayRequestViewModel>();
			await EssApp.Until(() => vm.AccrualTypes != null);
			// Submission is refused until a type and dates are chosen.
			Assert.False(vm.CanSubmit);
			vm.SelectedType = vm.AccrualTypes[0];
			vm.FromDate = vm.ToDate = DateTime.Today.AddDays(3);
			await vm.SubmitRequest();
			// The raised request is found in the stub by its start date, three days from today.
			var raised = app.Server.State.TimeOff.Single(r => r.Start == DateTime.Today.AddDays(3));
			var service = app.Resolve<EmployeeHolidayRequestService>();
			var listed = (await service.GetTimeOffRequests()).Object.Single(r => r.ID == raised.Id);

			var again = app.Open<RaiseHolidayRequestViewModel>();
			await EssApp.Until(() => again.AccrualTypes != null);
			// A second type on the same day overlaps the first request, so the server refuses it
			// and an overlap dialog appears.
			again.SelectedType = again.AccrualTypes[1];
			again.FromDate = again.ToDate = DateTime.Today.AddDays(3);
			await again.SubmitRequest();
			// The refusal is shown on the main thread, once it takes it.
			await EssApp.Until(() => Dialog.Showing.LastOrDefault()?.Title == app.Resolve<IStringService>().Get("raiserequest_overlap_title"));

			// The cancel call takes its dates, pay adjustment id and last-modified timestamp from
			// the listed request; the timestamp must be set, or .Value throws.
			Assert.True((await service.CancelHolidayRequest(listed.StartDate, listed.EndDate, listed.PayAdjustmentID, listed.ID, listed.LastModifiedTimestamp.Value)).Object);
			Assert.Equal(WfmStub.Store.Cancelled, raised.Status);
		}
	}
}

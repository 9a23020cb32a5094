/*
 * Covers shift pickup through its list screen and confirmation dialog, and shift swaps through the
 * swap service and the my-swaps screen. Each result is checked in the stub server's state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ESS.ViewModels;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class ShiftJobTests
	{
		[Fact]
		public async Task AnAvailableShiftIsListedAndPickedUp()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<ShiftPickupListViewModel>();
			await EssApp.Until(() => vm.Items != null);
			// Moves the list to a single day, eleven days after the start of the stub's current
			// week, where shift 603 is listed.
			vm.DateSpinner.Init(app.Server.State.WeekOf(DateTime.Today).AddDays(11), CalnoTec.Core.Controls.DateSpinner.TimePeriod.Day);
			await EssApp.Until(() => vm.Items?.Any(s => s.ShiftID == "603") == true);
			// Single requires that shift 603 is the only one listed for that day.
			vm.ShiftSelected(vm.Items.Single());
			// The confirmation is shown on the main thread, once it takes it.
			await EssApp.Until(() => Dialog.Showing.Count > 0);
			// Confirms through the latest dialog's positive button; the pickup reaches the server
			// only after this.
			Dialog.Showing.Last().PerformButtonClick(DialogButtonType.Positive);
			await EssApp.Until(() => app.Server.State.Shifts.Single(s => s.Id == 603).EmployeeId == 1001);
		}

		[Fact]
		public async Task AShiftSwapIsSubmittedListedAndCancelled()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var swaps = app.Resolve<ISwapShiftService>();
			// The service round trip runs offer, submit, list and cancel; the cancel needs both
			// the requested shift id and the swap id taken from the listing.
			Assert.Contains((await swaps.GetAvailableShifts("503")).Object, s => s.ShiftID == 505);
			Assert.True((await swaps.SubmitShiftSwap(503, 505)).Success);
			var mine = (await swaps.GetRequestedByMe()).Object.Single();
			Assert.Equal(505, mine.RequestedShift.ShiftID);
			Assert.True((await swaps.CancelShiftSwap(505, mine.SwapID)).Success);
			Assert.Equal("SenderCanceled", app.Server.State.Swaps.Single().Status);
		}

		[Fact]
		public async Task MyShiftSwapsListsTheSwapsTheRecipientAnsweredBesideThoseWaitingOnThem()
		{
			using var app = new EssApp();
			// Swaps are seeded before sign-in, each with a different status and with the signed-in
			// user as the swappee (1002).
			app.Server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9001, SwapperId = 1001, SwapperShift = 503, SwappeeId = 1002, SwappeeShift = 505, Status = "SwapPending" });
			app.Server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9002, SwapperId = 1001, SwapperShift = 508, SwappeeId = 1002, SwappeeShift = 505, Status = "AwaitingManager" });
			app.Server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9003, SwapperId = 1001, SwapperShift = 503, SwappeeId = 1002, SwappeeShift = 504, Status = "RecipientDenied" });
			await app.SignInSession("bob");
			var vm = app.Open<MyShiftSwapsViewModel>();
			await EssApp.Until(() => vm.Data != null);
			var strings = app.Resolve<Consortium.Client.Core.IStringService>();
			// Looks up a section by its localised title and returns the swap ids listed in it.
			int[] Swaps(string section) => vm.Data.Single(s => s.Name == strings.Get(section)).Data.Select(w => w.SwapID).ToArray();
			// A pending swap waits on this user, one awaiting the manager waits on others, and a
			// recipient denial lands among the rejected ones.
			Assert.Equal(new[] { 9001 }, Swaps("shiftswap_requests_pendingme"));
			Assert.Equal(new[] { 9002 }, Swaps("shiftswap_requests_pendingother"));
			Assert.Equal(new[] { 9003 }, Swaps("shiftswap_requests_rejected"));
		}
	}
}

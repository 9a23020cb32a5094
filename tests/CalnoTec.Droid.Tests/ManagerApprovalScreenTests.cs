/*
 * Signs in as the manager and drives the punch editing, time-off details and approvals screens,
 * opening some of them with parameters passed as anonymous objects. Each test seeds or reads the
 * server's State under its lock and acts through the views. It then awaits Until the change
 * reaches the server, and the last two tests end with Settled.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using Xunit;

namespace CalnoTec.Droid.Tests
{
	/// <summary>014's punch edit, time off comment and availability approval screens, signed in as the manager.</summary>
	public partial class DroidScreenTests
	{
		[Fact]
		public async Task EditPunchesTakesAPickedClockInTimeAndSavesIt()
		{
			using var server = await SignIn("manager", "Manager1");
			WfmStub.PunchRec start;
			// The employee's first shift-start punch supplies the punched shift id the screen
			// opens on. The same record's time is checked after the save.
			lock (server.State) start = server.State.Punches.First(p => p.EmployeeId == 1001 && p.Function == "START_SHIFT");
			var punches = Show<ManagerEditPunchesViewModel>(new { employeeId = 1001, shiftId = 0, punchedShiftId = start.Id });
			// The screen is ready once loading ends with the shift's two punches.
			await Until(() => !punches.Loading && punches.Punches.Count == 2);
			var view = ((ConsortiumActivity)ActivityHost.Current).SupportFragmentManager.Fragments.OfType<MGR.Views.ManagerEditPunchesView>().Last();

			// This button is clicked twice: first to start editing, then, after a time is picked,
			// to send the changes.
			view.m_editShiftButton.PerformClick();
			ActivityHost.Current.FindViewById<TextView>(MGR.Resource.Id.ActualTime).PerformClick();
			var picker = ActivityHost.Current.FindViewById<TimePicker>(MGR.Resource.Id.starttimepicker);
			picker.Hour = 8;
			picker.Minute = 2;
			ActivityHost.Current.FindViewById<TextView>(MGR.Resource.Id.saveButton).PerformClick();
			// HasChanges shows that the picked time is held unsaved back on the punches screen.
			await Until(() => _presenter.ViewModels.Last() == punches && punches.HasChanges);
			view.m_editShiftButton.PerformClick();

			// start is the server's own record, so its time is read under the lock until the save
			// lands.
			await Until(() => { lock (server.State) return start.Time.TimeOfDay == new TimeSpan(8, 30, 0); });
			await Until(() => !punches.HasChanges && !punches.Loading);
		}

		[Fact]
		public async Task TimeOffCommentIsKeptOnTheRequestAndStoredWithTheDecision()
		{
			using var server = await SignIn("manager", "Manager1");
			var details = Show<ManagerTimeOffDetailsViewModel>(new { employeeId = 1002, requestId = 703 });
			// Comment and approval buttons are used only after AllowApproval turns true.
			await Until(() => details.AllowApproval);

			ActivityHost.Current.FindViewById<Button>(MGR.Resource.Id.torCommentButton).PerformClick();
			await Until(() => _presenter.ViewModels.Last() is ManagerTimeOffAddCommentViewModel);
			ActivityHost.Current.FindViewById<EditText>(MGR.Resource.Id.comment).Text = "Enjoy the appointment";
			ActivityHost.Current.FindViewById<Button>(MGR.Resource.Id.commentSubmitButton).PerformClick();
			await Until(() => _presenter.ViewModels.Last() == details);
			// The comment returns to the details screen and shows there before any decision is
			// made.
			Assert.Equal("Enjoy the appointment", ActivityHost.Current.FindViewById<TextView>(MGR.Resource.Id.torComment).Text);

			ActivityHost.Current.FindViewById<Button>(MGR.Resource.Id.torApproveButton).PerformClick();
			await Until(() => { lock (server.State) return server.State.TimeOff.Single(r => r.Id == 703).Status == WfmStub.Store.Approved; });
			// The comment is stored on the request's last audit entry, written with the approval.
			lock (server.State) Assert.Equal("Enjoy the appointment", (string)server.State.TimeOff.Single(r => r.Id == 703).Audits.Last()["Comment"]);
			await Settled();
		}

		[Fact]
		public async Task AnAvailabilityRequestIsListedInApprovalsShowsItsWeekAndIsApproved()
		{
			using var server = await SignIn("manager", "Manager1");
			// A pending request for employee 1001 with one Monday span from 08:00 to 12:00, its
			// dates stamped in the store's own format.
			lock (server.State)
				server.State.AvailabilityRequests.Add(new JsonObject
				{
					["ID"] = 9001, ["EmployeeID"] = 1001, ["StatusCode"] = "Requested", ["StartDate"] = WfmStub.Store.Stamp(DateTime.Today.AddDays(14)), ["EndDate"] = null, ["Comment"] = "Mornings", ["RequestedTimestamp"] = WfmStub.Store.Stamp(DateTime.Now),
					["AvailabilityRequestRange"] = new JsonArray(new JsonObject { ["DayOfWeek"] = 1, ["StartOffset"] = "08:00:00", ["EndOffset"] = "12:00:00", ["IsAllDay"] = false })
				});
			Show<ManagerApprovalsViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.requestTable);
			await Until(() => table.ItemAdapter.Rows.OfType<ApprovalData>().Any(r => r.Availability != null));

			// Approvals mix request kinds, so the row whose Availability is set is located and
			// clicked.
			var row = table.ItemAdapter.Rows.ToList().FindIndex(r => (r as ApprovalData)?.Availability != null);
			table.PerformItemClick(null, row, row);
			var details = Assert.IsType<ManagerAvailabilityApprovalDetailsViewModel>(_presenter.ViewModels.Last());
			Assert.Single(ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.weeksTable).Items);
			// Monday must have a single entry that keeps the 08:00 start.
			var monday = details.WeekData.AssociatedWeekData.Single(d => d.Day == DayOfWeek.Monday).Entries.Single();
			Assert.Equal(new TimeSpan(8, 0, 0), monday.From);
			ActivityHost.Current.FindViewById<Button>(MGR.Resource.Id.torApproveButton).PerformClick();

			await Until(() => { lock (server.State) return (string)server.State.AvailabilityRequests.Single()["StatusCode"] == "Approved"; });
			// Approving writes the span into the seed's availability for employee 1001.
			lock (server.State) Assert.Equal("08:00:00", (string)server.State.Seed["availability"].AsArray().Single(a => (int)a["employeeId"] == 1001)["start"]);
			await Settled();
		}
	}
}

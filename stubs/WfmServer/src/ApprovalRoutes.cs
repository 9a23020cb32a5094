// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the site manager's approvals (GetAllApprovalsRequest, GetApprovalsHistoryRequest) - shift swaps both employees
// agreed to and employees' availability change requests - and their approve and deny change commands.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		void MapApprovals(WebApplication app)
		{
			app.MapGet("/data/sitemgr/api/vbeta1/Approvals/{siteId}", Manager((me, body) => Ok(Approvals(false, DateTime.MinValue))));
			app.MapGet("/data/sitemgr/api/vbeta1/ApprovalsHistory/{siteId}", async ctx =>
			{
				var start = ctx.Request.Query["start"].FirstOrDefault();
				await Manager((me, body) => Ok(Approvals(true, start == null ? DateTime.MinValue : Store.ParseDate(start))))(ctx);
			});
		}

		/// <summary>PELDAVIKApprovalRequestsBody: the swaps and availability requests waiting on the manager, or those decided since start.</summary>
		JsonObject Approvals(bool decided, DateTime start)
		{
			bool Wanted(string status, string waiting, DateTime since) => decided ? status != waiting && (status == "Approved" || status == "Denied") && since >= start : status == waiting;
			return new JsonObject
			{
				["SwapShiftApprovals"] = new JsonArray(State.Swaps.Where(w => Wanted(w.Status, "AwaitingManager", ShiftById(w.SwapperShift).Start)).Select(w => (JsonNode)new JsonObject
				{
					["ID"] = w.Id.ToString(), ["SwappeeScheduledShiftID"] = w.SwappeeShift.ToString(), ["StatusCode"] = w.Status == "AwaitingManager" ? "Pending" : w.Status,
					["RequestedFor"] = Store.Stamp(ShiftById(w.SwapperShift).Start), ["RequestedOn"] = Store.Stamp(DateTime.Today),
					["Swapper"] = ApprovalEmployee(w.SwapperId), ["Swappee"] = ApprovalEmployee(w.SwappeeId)
				}).ToArray()),
				["AvailabilityApprovals"] = new JsonArray(State.AvailabilityRequests.Where(r => Wanted((string)r["StatusCode"], "Requested", Store.ParseDate((string)r["StartDate"]))).Select(r => (JsonNode)new JsonObject
				{
					["ID"] = (int)r["ID"], ["StatusCode"] = (string)r["StatusCode"], ["Comment"] = (string)r["Comment"], ["RequestedOn"] = r["RequestedTimestamp"]?.DeepClone(),
					["Employee"] = ApprovalEmployee((int)r["EmployeeID"]), ["Availability"] = RequestedAvailability(r)
				}).ToArray())
			};
		}

		JsonObject ApprovalEmployee(int id) => new JsonObject { ["ID"] = id.ToString(), ["FullName"] = Store.FullName(State.Employee(id)) };

		/// <summary>PELDAVIKEmployeeAvailabilityRequestInfo of a request: a one-week cycle, each day unavailable, all day or its ranges.</summary>
		JsonObject RequestedAvailability(JsonObject r) => new JsonObject
		{
			["NumberOfWeeks"] = 1, ["DateRange"] = new JsonObject { ["Start"] = r["StartDate"]?.DeepClone(), ["End"] = r["EndDate"]?.DeepClone() },
			["DayRows"] = new JsonArray(Enumerable.Range(0, 7).Select(d =>
			{
				var ranges = r["AvailabilityRequestRange"].AsArray().Where(x => (int)x["DayOfWeek"] == d).ToList();
				bool allDay = ranges.Any(x => (bool?)x["IsAllDay"] == true);
				var spans = allDay ? new JsonArray() : new JsonArray(ranges.Select(x => (JsonNode)new JsonObject { ["Start"] = (string)x["StartOffset"] ?? "00:00:00", ["End"] = (string)x["EndOffset"] ?? "1.00:00:00" }).ToArray());
				// AvailabilityRangeType: 0 unavailable, 1 available all day, 2 available for the spans.
				var column = new JsonObject { ["WeekNumber"] = 1, ["AvailabilityRangeType"] = allDay ? 1 : ranges.Count == 0 ? 0 : 2, ["TimeSpans"] = spans };
				return (JsonNode)new JsonObject { ["DayOfWeek"] = d, ["WeekColumns"] = new JsonArray(column) };
			}).ToArray())
		};

		/// <summary>
		/// Approves or denies an agreed swap (approved, the two shifts change hands) or a requested availability change
		/// (approved, it becomes the employee's availability); the refusal's text, null when done, or "" for another command.
		/// </summary>
		string ApprovalCommand(string type, JsonObject c)
		{
			if (type.EndsWith("ApproveDenySwapShiftRequest"))
			{
				var w = State.Swaps.FirstOrDefault(x => x.Id == ((int?)c["SwapID"] ?? 0) && x.SwappeeShift == ((int?)c["SwappeeShiftID"] ?? 0));
				if (w == null) return "No such swap request";
				if (w.Status != "AwaitingManager") return "The swap is not waiting on the manager";
				w.Status = (bool?)c["isApprove"] == true ? "Approved" : "Denied";
				if (w.Status == "Approved")
				{
					ShiftById(w.SwapperShift).EmployeeId = w.SwappeeId;
					ShiftById(w.SwappeeShift).EmployeeId = w.SwapperId;
				}
				return null;
			}
			if (type.EndsWith("ApproveAvailabilityRequest") || type.EndsWith("DenyAvailabilityRequest"))
			{
				var r = State.AvailabilityRequests.FirstOrDefault(x => (int)x["ID"] == ((long?)c["AvailabilityRequestID"] ?? 0));
				if (r == null) return "No such availability request";
				if ((string)r["StatusCode"] != "Requested") return "The request has already been decided";
				bool approve = type.EndsWith("ApproveAvailabilityRequest");
				r["StatusCode"] = approve ? "Approved" : "Denied";
				r["LastStatusUpdateTimestamp"] = Store.Stamp(DateTime.Now);
				if (approve)
				{
					int employee = (int)r["EmployeeID"];
					var seeded = State.Seed["availability"].AsArray();
					foreach (var old in seeded.Where(a => (int)a["employeeId"] == employee).ToList())
						seeded.Remove(old);
					foreach (var x in r["AvailabilityRequestRange"].AsArray())
						seeded.Add((bool?)x["IsAllDay"] == true ? new JsonObject { ["employeeId"] = employee, ["dayOfWeek"] = (int)x["DayOfWeek"], ["allDay"] = true }
							: new JsonObject { ["employeeId"] = employee, ["dayOfWeek"] = (int)x["DayOfWeek"], ["start"] = (string)x["StartOffset"], ["end"] = (string)x["EndOffset"] });
				}
				return null;
			}
			return "";
		}
	}
}

// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the site manager (MGR) routes - team, site timecards and their summary, time off and its approval,
// punched shifts, their edits and the shifts a manager adds, unfilled shifts and filling them, employees' availability. Only managers may call them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		const string Mgr = "/data/sitemgr/services/";
		const int DeniedStatus = 2;

		/// <summary>Runs the handler for a signed-in manager; other employees are refused.</summary>
		RequestDelegate Manager(Func<JsonObject, JsonObject, IResult> handler) => Auth(async (ctx, me) =>
		{
			if ((bool?)me["manager"] != true) return Error(403, "NotAuthorized", "Site manager only");
			var body = await Body(ctx);
			lock (State) return handler(me, body);
		});

		void MapMgr(WebApplication app)
		{
			app.MapPost(Mgr + "Employee.asmx/GetEmployeeContactInfo", Manager((me, body) => Ok(new JsonArray(State.Employees.Select(e => (JsonNode)Contact(e)).ToArray()))));
			app.MapPost(Mgr + "Employee.asmx/GetAllJobsEmployeeCanWork", Manager((me, body) =>
			{
				var e = State.Employee((int?)body["employeeID"] ?? 0);
				return e == null ? Error(404, "EmployeeNotFound", "No such employee") : Ok(new JsonArray(e["jobs"].AsArray().Select(j => (JsonNode)new JsonObject { ["ID"] = (int)j, ["IsPrimary"] = (int)j == (int)e["jobs"][0], ["Name"] = (string)State.Job((int)j)["name"] }).ToArray()));
			}));
			app.MapPost(Mgr + "Employee.asmx/GetEmployeeAvailabilityByEmployeeID", Manager((me, body) =>
			{
				var r = Requirement((int?)body["employeeID"] ?? 0);
				return Ok(r == null ? new JsonArray() : new JsonArray(new JsonObject
				{
					["ID"] = r["ID"].DeepClone(), ["EmployeeID"] = r["EmployeeID"].DeepClone(), ["StartDate"] = r["StartDate"].DeepClone(), ["EndDate"] = null, ["NumberOfWeeks"] = 1, ["JobList"] = new JsonArray()
				}));
			}));
			app.MapPost(Mgr + "Employee.asmx/GetEmployeeAvailabilityDetail", Manager((me, body) =>
				Requirement((int?)body["availabilityID"] ?? 0) is JsonObject r ? Ok(r) : Error(404, "AvailabilityNotFound", "No such availability")));
			app.MapPost(Mgr + "TimeAndAttendance/TimeCard.asmx/GetSiteTimecards", Manager((me, body) =>
			{
				var day = Store.ParseDate((string)body["date"] ?? Store.Stamp(DateTime.Today)).Date;
				return Ok(new JsonObject { ["Data"] = new JsonArray(SiteTimecards(day, day.AddDays(1)).ToArray()), ["BusinessDate"] = Store.Stamp(day) });
			}));
			app.MapPost(Mgr + "BusinessUnit.asmx/GetEmployeeSummary", Manager((me, body) =>
			{
				var start = Store.ParseDate((string)body["startDate"]).Date;
				var cards = SiteTimecards(start, Store.ParseDate((string)body["endDate"]).Date.AddDays(1)).ToList();
				return Ok(new JsonArray(State.Employees.Select(e =>
				{
					var mine = cards.Where(c => (int)c["EmployeeID"] == Store.Id(e)).ToList();
					double worked = mine.Sum(c => (double)c["NetWorkedHours"]);
					return (JsonNode)new JsonObject
					{
						["EmployeeID"] = Store.Id(e), ["ScheduledHours"] = mine.Sum(c => (double)c["NetScheduledHours"]), ["TotalHours"] = worked, ["NetHours"] = worked,
						["OtherHours"] = 0.0, ["AdjustmentHours"] = 0.0, ["ExceptionCount"] = mine.Sum(c => c["PunchExceptions"].AsArray().Count), ["PaidAmount"] = worked * (double)State.Seed["labor"]["hourlyRate"]
					};
				}).ToArray()));
			}));
			app.MapPost(Mgr + "TimeOffRequest.asmx/GetTORRequests", Manager((me, body) =>
			{
				DateTime from = Store.ParseDate((string)body["startTime"]), to = Store.ParseDate((string)body["endTime"]);
				bool Wanted(TimeOffRec r) => r.Status == Store.Pending ? (bool?)body["includeRequested"] != false : (bool?)body["includeApproved"] == true || (bool?)body["includeDenied"] == true || (bool?)body["includeCanceled"] == true;
				var list = State.TimeOff.Where(r => r.End >= from && r.Start <= to && Wanted(r)).Select(r => (JsonNode)TorJson(r)).ToArray();
				return Ok(new JsonObject { ["Requests"] = new JsonArray(list), ["TotalCount"] = list.Length });
			}));
			app.MapPost(Mgr + "TimeOffRequest.asmx/GetTimeOffRequest", Manager((me, body) =>
			{
				var r = State.TimeOff.FirstOrDefault(x => x.Id == ((long?)body["timeOffRequestID"] ?? 0));
				if (r == null) return Error(404, "TimeOffNotFound", "No such time off request");
				var json = TorJson(r);
				json["ID"] = r.Id;
				json["TypeName"] = json["PayAdjustmentCategoryName"]?.DeepClone();
				return Ok(new JsonArray(json));
			}));
			app.MapPost(Mgr + "TimeAndAttendance/Punches.asmx/GetPayPeriodPunchExceptionsForSite", Manager((me, body) =>
			{
				var cards = SiteTimecards(Store.ParseDate((string)body["startDate"]).Date, Store.ParseDate((string)body["endDate"]).Date.AddDays(1)).ToList();
				var site = (string)State.Seed["site"]["longName"];
				return Ok(new JsonArray(cards.SelectMany(c => c["PunchExceptions"].AsArray().Select(x => (JsonNode)new JsonObject
				{
					["EmployeeID"] = c["EmployeeID"].DeepClone(), ["EmployeeFullName"] = c["EmployeeFullName"].DeepClone(), ["ShiftID"] = c["PunchedShiftID"].DeepClone(),
					["BusinessDate"] = c["PunchedStart"].DeepClone(), ["ExceptionName"] = (string)x, ["HomeBusinessUnitName"] = site, ["WorkedBusinessUnitName"] = site
				})).ToArray()));
			}));
			app.MapPost(Mgr + "TimeAndAttendance/Punches.asmx/GetPunchesForShift", Manager((me, body) =>
			{
				var shiftId = (int?)body["shiftID"] ?? 0;
				var start = State.Punches.FirstOrDefault(p => p.Id == shiftId && p.Function == "START_SHIFT");
				var scheduled = start == null ? State.Shifts.FirstOrDefault(s => s.Id == shiftId) : State.Shifts.FirstOrDefault(s => s.EmployeeId == start.EmployeeId && s.Start.Date == start.Time.Date);
				if (start == null && scheduled != null)
					start = State.Punches.FirstOrDefault(p => p.EmployeeId == scheduled.EmployeeId && p.Function == "START_SHIFT" && p.Time.Date == scheduled.Start.Date);
				if (start == null && scheduled == null) return Error(404, "ShiftNotFound", "No such shift");
				var end = start == null ? null : EndOf(start);
				return Ok(new JsonObject
				{
					["ShiftPunches"] = new JsonArray(new JsonObject
					{
						["ShiftID"] = start?.Id, ["SchedShiftID"] = scheduled?.Id, ["EmployeeID"] = start?.EmployeeId ?? scheduled?.EmployeeId,
						["Start"] = start == null ? null : Store.Stamp(start.Time), ["End"] = end == null ? null : Store.Stamp(end.Time),
						["ScheduledStartTime"] = scheduled == null ? null : Store.Stamp(scheduled.Start), ["ScheduledEndTime"] = scheduled == null ? null : Store.Stamp(scheduled.End)
					}),
					["CanWorkJobs"] = new JsonArray(), ["AllowPunchForBreak"] = true, ["AllowPunchForMeal"] = true
				});
			}));
			app.MapPost(Mgr + "Utility.asmx/ProcessChangeCommands", Manager((me, body) =>
			{
				var punched = new Dictionary<PunchRec, DateTime?[]>();
				var errors = body["jsChangeCommands"]?.AsArray().Select(c => Command(me, c.AsObject(), punched)).Where(e => e != null).ToList() ?? new List<string> { "No commands" };
				errors.AddRange(punched.Select(p => PunchedShift(p.Key, p.Value[0], p.Value[1])).Where(e => e != null));
				return Ok(new JsonObject { ["ResultCode"] = errors.Count == 0 ? 0 : 1, ["ErrorMessage"] = errors.FirstOrDefault() });
			}));
			// The site's unfilled shifts of the week holding selectedWeekDay (GetAvailableUnfilledShiftsRequest).
			app.MapGet("/data/ess/api/AvailableUnfilledShifts", Auth((ctx, me) =>
			{
				var day = Store.ParseDate(ctx.Request.Query["selectedWeekDay"].FirstOrDefault() ?? Store.Stamp(DateTime.Today));
				var week = State.WeekOf(day);
				lock (State) return Ok(new JsonArray(State.Shifts.Where(s => s.EmployeeId == null && s.Start >= week && s.Start < week.AddDays(7)).Select(s => (JsonNode)new JsonObject
				{
					["ShiftID"] = s.Id.ToString(), ["Start"] = Store.Stamp(s.Start), ["End"] = Store.Stamp(s.End), ["JobNames"] = (string)State.Job(s.JobId)["name"], ["SiteName"] = (string)State.Seed["site"]["longName"], ["Uri"] = $"/shifts/{s.Id}"
				}).ToArray()));
			}));
		}

		/// <summary>
		/// Applies one change command; the refusal's text, or null when done. A punched shift's new start and end (and a shift the
		/// manager adds) are gathered in punched, and applied once the call's commands are all read (<see cref="PunchedShift"/>).
		/// </summary>
		string Command(JsonObject me, JsonObject c, Dictionary<PunchRec, DateTime?[]> punched)
		{
			string type = (string)c["__TYPE"] ?? string.Empty;
			if (type.EndsWith("TimeOffRequest"))
			{
				var r = State.TimeOff.FirstOrDefault(x => x.Id == ((long?)c["TimeOffRequestID"] ?? 0));
				if (r == null) return "No such time off request";
				int status = type.EndsWith("ApproveTimeOffRequest") ? Store.Approved : type.EndsWith("DenyTimeOffRequest") ? DeniedStatus : Store.Cancelled;
				if (status != Store.Cancelled && r.Status != Store.Pending) return "The request has already been decided";
				if (status == Store.Cancelled && r.Status == Store.Cancelled) return "The request is already cancelled";
				Audit(r, me, status, (string)c["Comment"] ?? string.Empty);
				return null;
			}
			if (type.EndsWith("ModifyPunchedShiftStart") || type.EndsWith("ModifyPunchedShiftEnd") || type.EndsWith("AddPunchedShiftEnd"))
			{
				// An added shift's end names no punched shift: it is the one added before it in the call.
				var id = (int?)c["PunchedShiftID"];
				var start = id == null ? punched.Keys.Where(p => !State.Punches.Contains(p)).OrderBy(p => p.Id).LastOrDefault() : State.Punches.FirstOrDefault(p => p.Id == id && p.Function == "START_SHIFT");
				if (start == null) return "No such punched shift";
				if (!punched.TryGetValue(start, out var times)) punched[start] = times = new DateTime?[2];
				if (type.EndsWith("Start")) times[0] = DateTime.Parse((string)c["Start"]);
				else times[1] = DateTime.Parse((string)c["End"]);
				return null;
			}
			if (type.EndsWith("AddPunchedShift"))
			{
				var e = State.Employee((int?)c["EmployeeID"] ?? 0);
				var shift = State.Shifts.FirstOrDefault(s => s.Id == ((int?)c["ScheduledShiftID"] ?? 0));
				if (e == null || shift != null && shift.EmployeeId != Store.Id(e)) return "No such employee or shift";
				var job = (int?)c["JobID"] ?? shift?.JobId;
				punched[new PunchRec { Id = State.NextId(), EmployeeId = Store.Id(e), Function = "START_SHIFT", JobId = job?.ToString(), Time = DateTime.Parse((string)c["Start"]) }] = new DateTime?[2];
				return null;
			}
			if (type.EndsWith("AssignShift"))
			{
				var shift = State.Shifts.FirstOrDefault(s => s.Id == ((int?)c["ShiftID"] ?? 0));
				var e = State.Employee((int?)c["EmployeeToID"] ?? 0);
				if (shift == null || e == null) return "No such shift or employee";
				if (shift.EmployeeId != null) return "The shift is already filled";
				if (!Store.CanWork(e, shift.JobId)) return "The employee cannot work the shift's job";
				if (State.Shifts.Any(s => s.EmployeeId == Store.Id(e) && s.Start < shift.End && s.End > shift.Start)) return "The employee already works at that time";
				shift.EmployeeId = Store.Id(e);
				shift.Edited = true;
				return null;
			}
			var approval = ApprovalCommand(type, c);
			if (approval != "")
				return approval;
			return "Unknown command " + type;
		}

		/// <summary>
		/// The employee's schedule requirement from the seeded availability: a one-week cycle from this week's start
		/// with no end, its ID the employee's; all-day availability runs from 00:00 to 24:00. Null when the seed holds none.
		/// </summary>
		JsonObject Requirement(int employeeId)
		{
			var rows = State.Seed["availability"].AsArray().Where(a => (int)a["employeeId"] == employeeId).ToList();
			if (rows.Count == 0) return null;
			var start = Store.Stamp(State.WeekOf(DateTime.Today));
			return new JsonObject
			{
				["ID"] = employeeId, ["EmployeeID"] = employeeId, ["StartDate"] = start, ["EndDate"] = null, ["CycleBaseDate"] = start, ["NumberOfWeeks"] = 1,
				["GeneralAvailList"] = new JsonArray(rows.Select(a => (JsonNode)new JsonObject
				{
					["WeekNumber"] = 1, ["DayOfWeek"] = (int)a["dayOfWeek"],
					["StartTime"] = (bool?)a["allDay"] == true ? "00:00:00" : (string)a["start"], ["EndTime"] = (bool?)a["allDay"] == true ? "1.00:00:00" : (string)a["end"]
				}).ToArray()),
				["PreferredAvailList"] = new JsonArray(), ["FixedShiftList"] = new JsonArray()
			};
		}

		/// <summary>
		/// A punched shift's new start and end (null: unchanged), checked together so that they may pass each other's old times;
		/// a start not yet stored is a shift the manager added. The refusal's text, or null when done.
		/// </summary>
		string PunchedShift(PunchRec start, DateTime? from, DateTime? to)
		{
			var added = !State.Punches.Contains(start);
			var end = added ? null : EndOf(start);
			if ((to ?? end?.Time) <= (from ?? start.Time)) return to.HasValue ? "The end must be after the start" : "The start must be before the end";
			if (added) State.Punches.Add(start);
			if (to.HasValue && end == null) State.Punches.Add(end = new PunchRec { Id = State.NextId(), EmployeeId = start.EmployeeId, Function = "END_SHIFT", JobId = start.JobId, Time = start.Time });
			if (from.HasValue)
			{
				start.Original ??= start.Time;
				start.Time = from.Value;
			}
			if (to.HasValue)
			{
				end.Original ??= end.Time;
				end.Time = to.Value;
			}
			return null;
		}

		PunchRec EndOf(PunchRec start) => State.Punches.Where(p => p.EmployeeId == start.EmployeeId && p.Time > start.Time && (p.Function == "END_SHIFT" || p.Function == "START_SHIFT"))
			.OrderBy(p => p.Time).FirstOrDefault() is PunchRec next && next.Function == "END_SHIFT" ? next : null;

		JsonObject Contact(JsonObject e) => new JsonObject
		{
			["EmployeeID"] = Store.Id(e), ["FirstName"] = (string)e["firstName"], ["LastName"] = (string)e["lastName"], ["IsActive"] = true, ["IsBorrowed"] = false,
			["PrimaryJobID"] = (int)e["jobs"][0], ["PrimaryJobName"] = (string)State.Job((int)e["jobs"][0])["name"], ["PayClassCode"] = 1
		};

		JsonObject TorJson(TimeOffRec r)
		{
			var e = State.Employee(r.EmployeeId);
			return new JsonObject
			{
				["TimeOffID"] = r.Id, ["EmployeeID"] = r.EmployeeId, ["EmployeeFirstName"] = (string)e["firstName"], ["EmployeeLastName"] = (string)e["lastName"],
				["Start"] = Store.Stamp(r.Start), ["End"] = Store.Stamp(r.End.TimeOfDay == TimeSpan.Zero ? r.End.AddDays(1).AddMinutes(-1) : r.End), ["Submitted"] = Store.Stamp(r.Modified),
				["PayAdjustmentCategoryName"] = (string)State.Seed["timeOffTypes"].AsArray().First(t => (int)t["id"] == r.TypeId)["name"],
				["StatusCode"] = r.Status == Store.Approved ? "a" : r.Status == DeniedStatus ? "r" : r.Status == Store.Cancelled ? "c" : "p"
			};
		}

		/// <summary>Timecards of [from, to): each scheduled shift with its punched shift, and punched shifts without a schedule.</summary>
		IEnumerable<JsonNode> SiteTimecards(DateTime from, DateTime to)
		{
			var starts = State.Punches.Where(p => p.Function == "START_SHIFT" && p.Time >= from && p.Time < to).ToList();
			foreach (var s in State.Shifts.Where(s => s.EmployeeId != null && s.Start >= from && s.Start < to))
			{
				var start = starts.FirstOrDefault(p => p.EmployeeId == s.EmployeeId && p.Time.Date == s.Start.Date);
				starts.Remove(start);
				yield return Timecard(State.Employee(s.EmployeeId.Value), s, start);
			}
			foreach (var start in starts)
				yield return Timecard(State.Employee(start.EmployeeId), null, start);
		}

		JsonObject Timecard(JsonObject e, Shift s, PunchRec start)
		{
			var end = start == null ? null : EndOf(start);
			var exceptions = new JsonArray();
			if (s != null && start != null && start.Time > s.Start.AddMinutes(5)) exceptions.Add("In Late");
			if (s != null && start != null && start.Time < s.Start.AddMinutes(-5)) exceptions.Add("In Early");
			if (s != null && end != null && end.Time > s.End.AddMinutes(5)) exceptions.Add("Out Late");
			if (s != null && end != null && end.Time < s.End.AddMinutes(-5)) exceptions.Add("Out Early");
			return new JsonObject
			{
				["EmployeeID"] = Store.Id(e), ["EmployeeFullName"] = Store.FullName(e), ["SiteId"] = State.SiteId,
				["ScheduledShiftID"] = s?.Id, ["ScheduledStart"] = s == null ? null : Store.Stamp(s.Start), ["ScheduledEnd"] = s == null ? null : Store.Stamp(s.End),
				["NetScheduledHours"] = s == null ? 0.0 : (s.End - s.Start).TotalHours - s.MealMinutes / 60.0,
				["PunchedShiftID"] = start?.Id, ["PunchedStart"] = start == null ? null : Store.Stamp(start.Time), ["PunchedEnd"] = end == null ? null : Store.Stamp(end.Time),
				["NetWorkedHours"] = end == null ? 0.0 : (end.Time - start.Time).TotalHours,
				["JobIDs"] = new JsonArray(s != null ? s.JobId : int.Parse(start.JobId ?? "0")), ["PunchExceptions"] = exceptions, ["IsEmployeeBorrowed"] = false
			};
		}
	}
}

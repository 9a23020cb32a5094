// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the employee (ESS) routes the reported release (2020.1) selects - schedule, timecard, time off,
// available shifts, shift swaps, profile and availability.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		const string Ess = "/data/wfmess/api/v1-beta1/";

		void MapEss(WebApplication app)
		{
			// Schedule and timecard: private API (MyScheduleService, MyTimecardsService below Version_10).
			app.MapGet("/data/ess/api/MySchedule/{id}", Auth((ctx, me) => { lock (State) return Ok(Schedule(me, Store.ParseDate((string)ctx.Request.RouteValues["id"]))); }));
			app.MapGet("/data/ess/api/MyTimecard/{id}", Auth((ctx, me) => { lock (State) return Ok(Timecard(me, Store.ParseDate((string)ctx.Request.RouteValues["id"]))); }));

			// Time off: public API (EmployeeTimeOffRequestService from 2017.1).
			app.MapGet(Ess + "myTimeOffTypes", Auth((ctx, me) => Ok(new JsonArray(State.Seed["timeOffTypes"].AsArray().Select(t => (JsonNode)new JsonObject
			{
				["AdjustmentCategory"] = new JsonObject { ["Id"] = ((int)t["id"]).ToString(), ["Name"] = (string)t["name"], ["IsTrackedAsWholeDays"] = (bool)t["wholeDays"], ["SequenceNumber"] = (int)t["id"] }
			}).ToArray()))));
			app.MapGet(Ess + "myAccruals", Auth((ctx, me) => { lock (State) return Ok(Accruals(me)); }));
			app.MapGet(Ess + "myTimeOff/past30Days", Auth((ctx, me) => { lock (State) return Ok(TimeOffList(me, r => r.End.Date < DateTime.Today && r.End.Date >= DateTime.Today.AddDays(-30))); }));
			app.MapGet(Ess + "myTimeOff/upcoming", Auth((ctx, me) => { lock (State) return Ok(TimeOffList(me, r => r.End.Date >= DateTime.Today)); }));
			app.MapGet(Ess + "myTimeOff/{id:int}", Auth((ctx, me) =>
			{
				lock (State)
				{
					var r = OwnTimeOff(ctx, me);
					return r == null ? Error(404, "TimeOffNotFound", "No such time off request") : Ok(TimeOffJson(r));
				}
			}));
			app.MapPost(Ess + "myTimeOff", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				lock (State) return CreateTimeOff(me, body);
			}));
			app.MapPut(Ess + "myTimeOff/{id:int}/cancel", Auth((ctx, me) =>
			{
				lock (State)
				{
					var r = OwnTimeOff(ctx, me);
					if (r == null) return Error(404, "TimeOffNotFound", "No such time off request");
					if (r.Status == Store.Cancelled) return Error(409, "TimeOffAlreadyCancelled", "The request is already cancelled");
					Audit(r, me, Store.Cancelled, "Cancelled by employee");
					return Ok(TimeOffJson(r));
				}
			}));

			// Available (unfilled) shifts: public API (MyAvailableShiftsService from 2019R3).
			app.MapGet("/data/wfmess/api/v1-beta1/myAvailableShifts/{calendarDate}", Auth((ctx, me) =>
			{
				lock (State)
				{
					var day = Store.ParseDate((string)ctx.Request.RouteValues["calendarDate"]).Date;
					return Ok(new JsonArray(State.Shifts.Where(s => s.EmployeeId == null && s.Start.Date == day && CanTake(me, s)).Select(AvailableJson).ToArray()));
				}
			}));
			app.MapPut("/data/wfmess/api/v1-beta1/myAvailableShifts/{shiftId}/claim", Auth((ctx, me) =>
			{
				lock (State)
				{
					var s = State.Shifts.FirstOrDefault(x => x.Id.ToString() == (string)ctx.Request.RouteValues["shiftId"] && x.EmployeeId == null);
					if (s == null) return Error(404, "ShiftNotAvailable", "The shift is no longer available");
					if (!CanTake(me, s)) return Error(409, "ShiftNotEligible", "You cannot work this shift");
					s.EmployeeId = Store.Id(me);
					return Ok(AvailableJson(s));
				}
			}));

			// Shift swaps: public API (SwapShiftApiService from 17R2 patch 9).
			app.MapGet(Ess + "mySchedule/{shiftId:int}/availableSwapShifts", Auth((ctx, me) =>
			{
				lock (State)
				{
					var mine = State.Shifts.FirstOrDefault(s => s.Id == RouteInt(ctx, "shiftId") && s.EmployeeId == Store.Id(me));
					if (mine == null || mine.Start < DateTime.Now) return Error(404, "ShiftNotSwappable", "Only your future shifts can be swapped");
					var week = State.WeekOf(mine.Start);
					return Ok(new JsonArray(State.Shifts.Where(s => s.EmployeeId != null && s.EmployeeId != Store.Id(me) && s.Start >= week && s.Start < week.AddDays(7) && s.Start > DateTime.Now
							&& Store.CanWork(me, s.JobId) && Store.CanWork(State.Employee(s.EmployeeId.Value), mine.JobId))
						.Select(s => (JsonNode)new JsonObject
						{
							["employeeName"] = Store.FullName(State.Employee(s.EmployeeId.Value)), ["netHoursDelta"] = Hours(s) - Hours(mine), ["shiftId"] = s.Id.ToString(),
							["shiftStart"] = Store.Stamp(s.Start), ["shiftEnd"] = Store.Stamp(s.End), ["jobNames"] = (string)State.Job(s.JobId)["name"], ["jobColor"] = (string)State.Job(s.JobId)["color"], ["fixedShift"] = false
						}).ToArray()));
				}
			}));
			app.MapPost(Ess + "mySwapShifts", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				lock (State) return SubmitSwap(me, (int)body["swapperScheduledShiftId"], body["requestedScheduledShiftIds"].AsArray().Select(x => (int)x).ToArray());
			}));
			app.MapGet(Ess + "mySwapShifts/requestedByMe", Auth((ctx, me) => { lock (State) return Ok(new JsonArray(State.Swaps.Where(w => w.SwapperId == Store.Id(me)).Select(SwapJson).ToArray())); }));
			app.MapGet(Ess + "mySwapShifts/pendingMyApproval", Auth((ctx, me) =>
			{
				lock (State)
				{
					return Ok(new JsonArray(State.Swaps.Where(w => w.SwappeeId == Store.Id(me)).Select(w => (JsonNode)new JsonObject
					{
						["swapId"] = w.Id, ["swapperName"] = Store.FullName(State.Employee(w.SwapperId)), ["swapperNetWeeklyHoursDelta"] = Hours(ShiftById(w.SwapperShift)) - Hours(ShiftById(w.SwappeeShift)),
						["swappeeStatusCode"] = ApprovalCode(w.Status), ["startOfWeek"] = Store.Stamp(State.WeekOf(ShiftById(w.SwappeeShift).Start)),
						["lostShift"] = SwapShiftJson(ShiftById(w.SwappeeShift), "Losing"), ["gainedShift"] = SwapShiftJson(ShiftById(w.SwapperShift), "Gaining")
					}).ToArray()));
				}
			}));
			app.MapPut(Ess + "mySwapShifts/{swapRequestId:int}", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				lock (State) return UpdateSwap(me, RouteInt(ctx, "swapRequestId"), (string)body["requestStatus"]);
			}));
			app.MapDelete(Ess + "mySwapShifts/{swapRequestId:int}", Auth((ctx, me) =>
			{
				lock (State)
				{
					var w = State.Swaps.FirstOrDefault(x => x.Id.ToString() == (string)ctx.Request.RouteValues["swapRequestId"] && x.SwapperId == Store.Id(me));
					if (w == null) return Error(404, "SwapNotFound", "No such swap request");
					w.Status = "Canceled";
					return Ok(new JsonArray(SwapJson(w)));
				}
			}));

			// Profile: private API (PELDAVIKEmployeeInfoService below 2022.1; saves as 2018.2).
			app.MapGet("/data/ess/api/EmployeeInformation/{id}", Auth((ctx, me) => { lock (State) return Ok(Profile(me)); }));
			app.MapPut("/data/ess/api/EmployeeInformation/{id}", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				lock (State)
				{
					if ((string)body["ID"] != Store.Id(me).ToString()) return Error(403, "NotYourProfile", "Only your own profile can be changed");
					var profile = me["profile"] as JsonObject ?? new JsonObject();
					foreach (var key in new[] { "FirstName", "MiddleName", "LastName", "NickName", "Suffix", "BirthDate", "HomePhone", "WorkPhone", "CellPhone", "Email", "Address", "Notifications" })
					{
						if (body.ContainsKey(key)) profile[key] = body[key]?.DeepClone();
					}
					me["profile"] = profile;
					return Ok(Profile(me));
				}
			}));

			// Employment details: private API (PELDAVIKEmployeeInfoService below 2022.1), read with the profile.
			app.MapGet("/data/ess/api/EmploymentDetails", Auth((ctx, me) =>
			{
				lock (State)
				{
					var last = State.Punches.Where(p => p.EmployeeId == Store.Id(me) && p.Function == "START_SHIFT").OrderBy(p => p.Time).LastOrDefault();
					return Ok(new JsonObject
					{
						["ID"] = Store.Id(me), ["HireDate"] = (string)me["hireDate"], ["IsActive"] = true, ["IsSalaried"] = false, ["IsMinor"] = false, ["PayRate"] = (double)State.Seed["labor"]["hourlyRate"],
						["LastPunchedShiftDate"] = last == null ? null : Store.Stamp(last.Time.Date), ["Uri"] = $"/employees/{Store.Id(me)}/employment"
					});
				}
			}));

			// Who else is working (GetWhoElseIsWorkingRequest): the others' shifts around one of the employee's shifts.
			app.MapGet("/wfmplus/schedule/surroundingshift", Auth((ctx, me) => { lock (State) return WhoElseIsWorking(me, ctx.Request.Query); }));

			// Availability: private API (GetMyAvailability and the 2018 request list/create, above 2016.1).
			app.MapPost("/data/ess/services/Employee.asmx/GetMyAvailability", Auth((ctx, me) => { lock (State) return Ok(Availability(me)); }));
			app.MapGet("/data/ess/api/myavailabilityrequest", Auth((ctx, me) => { lock (State) return Ok(AvailabilityRequests(me)); }));
			app.MapPost("/data/ess/services/Employee.asmx/GetMyAvailabilityRequests", Auth((ctx, me) => { lock (State) return Ok(AvailabilityRequests(me)); }));
			app.MapPost("/data/ess/api/myavailabilityrequest", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				lock (State) return CreateAvailabilityRequest(me, body);
			}));
		}

		#region Schedule and timecard
		static int RouteInt(HttpContext ctx, string name) => int.Parse((string)ctx.Request.RouteValues[name]);

		Shift ShiftById(int id) => State.Shifts.First(s => s.Id == id);

		static double Hours(Shift s) => (s.End - s.Start).TotalHours - s.MealMinutes / 60.0;

		JsonObject ShiftJson(Shift s)
		{
			var mealStart = s.Start.AddHours((s.End - s.Start).TotalHours / 2);
			var swap = State.Swaps.FirstOrDefault(w => (w.SwapperShift == s.Id || w.SwappeeShift == s.Id) && (w.Status == "SwapPending" || w.Status == "AwaitingManager"));
			return new JsonObject
			{
				["ScheduledShiftId"] = s.Id, ["Start"] = Store.Stamp(s.Start), ["End"] = Store.Stamp(s.End), ["BreakHours"] = 0, ["MealHours"] = s.MealMinutes / 60.0, ["NetHours"] = Hours(s),
				["StartOfLaborWeek"] = Store.Stamp(State.WeekOf(s.Start)), ["Job"] = State.JobSummary(s.JobId), ["ScheduledShiftUri"] = $"/shifts/{s.Id}", ["Uri"] = $"/shifts/{s.Id}",
				["DayCutStatus"] = "None", ["JobTransfers"] = new JsonArray(),
				["SwapShiftSummary"] = swap == null ? null : new JsonObject { ["SwapID"] = swap.Id, ["Status"] = swap.Status },
				["ScheduleDetails"] = s.MealMinutes == 0 ? new JsonArray() : new JsonArray(new JsonObject
				{
					["DetailType"] = "Meal", ["Start"] = Store.Stamp(mealStart), ["End"] = Store.Stamp(mealStart.AddMinutes(s.MealMinutes)), ["ID"] = s.Id * 10, ["NetHours"] = s.MealMinutes / 60.0
				})
			};
		}

		JsonObject TimeOffType(int id)
		{
			var t = State.Seed["timeOffTypes"].AsArray().First(x => (int)x["id"] == id);
			return new JsonObject { ["ID"] = id, ["Name"] = (string)t["name"], ["IsTrackedAsWholeDays"] = (bool)t["wholeDays"] };
		}

		IEnumerable<TimeOffRec> TimeOffOn(JsonObject me, DateTime day) =>
			State.TimeOff.Where(r => r.EmployeeId == Store.Id(me) && r.Status != Store.Cancelled && r.Start.Date <= day && r.End.Date >= day);

		/// <summary>PELDAVIKEmployeeSchedule of the week holding forDate.</summary>
		JsonObject Schedule(JsonObject me, DateTime forDate)
		{
			var week = State.WeekOf(forDate);
			var days = new JsonArray();
			double total = 0;
			for (int i = 0; i < 7; i++)
			{
				var day = week.AddDays(i);
				var shifts = State.Shifts.Where(s => s.EmployeeId == Store.Id(me) && s.Start.Date == day).OrderBy(s => s.Start).ToList();
				total += shifts.Sum(Hours);
				days.Add(new JsonObject
				{
					["ID"] = $"{Store.Id(me)}-{day:yyyyMMdd}", ["BusinessDate"] = Store.Stamp(day), ["DayInPast"] = day < DateTime.Today, ["NetScheduledHours"] = shifts.Sum(Hours), ["Uri"] = $"/schedule/{day:yyyy-MM-dd}",
					["PayScheduledShifts"] = new JsonArray(shifts.Select(s => (JsonNode)ShiftJson(s)).ToArray()),
					["TimeOffRequestDays"] = new JsonArray(TimeOffOn(me, day).Select(r => (JsonNode)new JsonObject
					{
						// The status as the app reads it: a (approved) or p (pending).
						["StatusCode"] = r.Status == Store.Approved ? "a" : "p", ["CalendarDate"] = Store.Stamp(day), ["IsAllDay"] = true,
						["TimeOffType"] = TimeOffType(r.TypeId), ["TimeOffRequestID"] = r.Id
					}).ToArray())
				});
			}
			return new JsonObject
			{
				["ID"] = $"{Store.Id(me)}-{week:yyyyMMdd}", ["WeekStarting"] = Store.Stamp(week), ["NetScheduledHours"] = total, ["Uri"] = $"/schedule/{week:yyyy-MM-dd}", ["HasUnpostedShifts"] = false,
				["User"] = new JsonObject { ["ID"] = Store.Id(me), ["FirstName"] = (string)me["firstName"], ["LastName"] = (string)me["lastName"] },
				["HomeSite"] = new JsonObject { ["ID"] = int.Parse(State.SiteId), ["Name"] = (string)State.Seed["site"]["longName"] }, ["Days"] = days
			};
		}

		/// <summary>Pairs the employee's punches into shifts: meals and breaks become details, transfers are listed.</summary>
		List<JsonObject> PunchedShifts(JsonObject me)
		{
			var shifts = new List<JsonObject>();
			JsonObject current = null, detail = null;
			foreach (var p in State.Punches.Where(x => x.EmployeeId == Store.Id(me)).OrderBy(x => x.Time))
			{
				switch (p.Function)
				{
					case "START_SHIFT":
						current = new JsonObject
						{
							["PunchedShiftID"] = p.Id, ["Start"] = Store.Stamp(p.Time), ["End"] = null, ["Job"] = State.JobSummary(int.Parse(p.JobId ?? "0")), ["Details"] = new JsonArray(), ["JobTransfers"] = new JsonArray(),
							["StartOfLaborWeek"] = Store.Stamp(State.WeekOf(p.Time)), ["DayCutStatus"] = "None", ["HasManagerEdits"] = false, ["PunchedShiftUri"] = $"/punchedShifts/{p.Id}", ["Uri"] = $"/punchedShifts/{p.Id}"
						};
						shifts.Add(current);
						detail = null;
						break;
					case "MEAL_IN":
					case "BREAK_IN":
						if (current == null) break;
						detail = new JsonObject { ["DetailType"] = p.Function == "MEAL_IN" ? "Meal" : "Break", ["Start"] = Store.Stamp(p.Time), ["End"] = null };
						current["Details"].AsArray().Add(detail);
						break;
					case "MEAL_OUT":
					case "BREAK_OUT":
						if (detail != null) detail["End"] = Store.Stamp(p.Time);
						detail = null;
						break;
					case "JOB_TRANSFER":
						current?["JobTransfers"].AsArray().Add(new JsonObject { ["ID"] = p.Id, ["Job"] = State.JobSummary(int.Parse(p.JobId)), ["Time"] = Store.Stamp(p.Time) });
						break;
					case "END_SHIFT":
						if (current != null) current["End"] = Store.Stamp(p.Time);
						current = detail = null;
						break;
				}
			}
			foreach (var s in shifts)
			{
				var end = (string)s["End"];
				double meals = s["Details"].AsArray().Where(d => (string)d["DetailType"] == "Meal" && (string)d["End"] != null).Sum(d => (Store.ParseDate((string)d["End"]) - Store.ParseDate((string)d["Start"])).TotalHours);
				s["PairedStatus"] = end == null ? "Unpaired" : "Paired";
				s["NetPunchedHours"] = end == null ? 0 : Math.Round((Store.ParseDate(end) - Store.ParseDate((string)s["Start"])).TotalHours - meals, 2);
			}
			return shifts;
		}

		/// <summary>Hours of a request: 8 a day, or the span of a part-day request of an hourly type.</summary>
		static double TimeOffHours(TimeOffRec r, bool wholeDays) => !wholeDays && r.End > r.Start && r.End.Date == r.Start.Date ? (r.End - r.Start).TotalHours : ((r.End.Date - r.Start.Date).TotalDays + 1) * 8;

		/// <summary>PELDAVIKEmployeeTimecard of the week holding forDate, from the stored punches and approved time off.</summary>
		JsonObject Timecard(JsonObject me, DateTime forDate)
		{
			var week = State.WeekOf(forDate);
			var punched = PunchedShifts(me);
			var days = new JsonArray();
			double total = 0, adjust = 0;
			for (int i = 0; i < 7; i++)
			{
				var day = week.AddDays(i);
				var shifts = punched.Where(s => Store.ParseDate((string)s["Start"]).Date == day).ToList();
				var tors = TimeOffOn(me, day).Where(r => r.Status == Store.Approved).ToList();
				double hours = shifts.Sum(s => (double)s["NetPunchedHours"]), torHours = tors.Count * 8;
				total += hours;
				adjust += torHours;
				days.Add(new JsonObject
				{
					["ID"] = $"{Store.Id(me)}-{day:yyyyMMdd}", ["BusinessDate"] = Store.Stamp(day), ["NetPunchedHours"] = hours, ["NetPayAdjustmentHours"] = torHours, ["Uri"] = $"/timecard/{day:yyyy-MM-dd}",
					["ShouldDeclareTips"] = false, ["TipsHasManagerEdits"] = false, ["PayPunchedShifts"] = new JsonArray(shifts.Select(s => (JsonNode)s).ToArray()),
					["TimeOffRequests"] = new JsonArray(tors.Select(r => (JsonNode)new JsonObject
					{
						["ID"] = r.Id, ["StatusCode"] = "Approved", ["Start"] = Store.Stamp(r.Start), ["End"] = Store.Stamp(r.End), ["IsPartial"] = false, ["Comment"] = r.Comment,
						["TimeOffType"] = TimeOffType(r.TypeId), ["LastModifiedTimestamp"] = Store.Stamp(r.Modified), ["Uri"] = $"/timeoff/{r.Id}"
					}).ToArray())
				});
			}
			return new JsonObject
			{
				["ID"] = $"{Store.Id(me)}-{week:yyyyMMdd}", ["WeekStarting"] = Store.Stamp(week), ["IsClosedPayPeriod"] = false,
				["NetPunchedHours"] = total, ["NetPayAdjustmentHours"] = adjust, ["TotalTips"] = 0, ["ShouldDeclareTips"] = false, ["Uri"] = $"/timecard/{week:yyyy-MM-dd}", ["Days"] = days
			};
		}
		#endregion

		#region Time off
		TimeOffRec OwnTimeOff(HttpContext ctx, JsonObject me) =>
			State.TimeOff.FirstOrDefault(r => r.Id.ToString() == (string)ctx.Request.RouteValues["id"] && r.EmployeeId == Store.Id(me));

		static void Audit(TimeOffRec r, JsonObject by, int status, string comment)
		{
			r.Status = status;
			r.Modified = DateTime.Now;
			r.Audits.Add(new JsonObject
			{
				["StatusCode"] = status.ToString(), ["Comment"] = comment, ["AuthorID"] = Store.Id(by).ToString(), ["AuthorFirstName"] = (string)by["firstName"], ["AuthorLastName"] = (string)by["lastName"], ["Timestamp"] = Store.Stamp(r.Modified)
			});
		}

		/// <summary>PELDAVIKMyTimeOffRequest.</summary>
		JsonObject TimeOffJson(TimeOffRec r)
		{
			var type = TimeOffType(r.TypeId);
			return new JsonObject
			{
				["MyTimeOffId"] = r.Id, ["EmployeeId"] = r.EmployeeId, ["Start"] = Store.Stamp(r.Start), ["End"] = Store.Stamp(r.End), ["HalfDayHours"] = false, ["StatusCode"] = r.Status,
				["LastModifiedUserName"] = Store.FullName(State.Employee(r.EmployeeId)), ["IsTrackedAsWholeDays"] = (bool)type["IsTrackedAsWholeDays"], ["SubmittedAsWholeDays"] = (bool)type["IsTrackedAsWholeDays"],
				["Comment"] = r.Comment, ["TimeOffTypeId"] = r.TypeId, ["TimeOffTypeName"] = (string)type["Name"], ["LastModifiedTimestamp"] = Store.Stamp(r.Modified), ["Audits"] = r.Audits.DeepClone()
			};
		}

		JsonArray TimeOffList(JsonObject me, Func<TimeOffRec, bool> which) =>
			new JsonArray(State.TimeOff.Where(r => r.EmployeeId == Store.Id(me) && which(r)).OrderBy(r => r.Start).Select(r => (JsonNode)TimeOffJson(r)).ToArray());

		/// <summary>PELDAVIKEmployeeTimeOffAccrual per type: the balance less approved requests.</summary>
		JsonArray Accruals(JsonObject me) => new JsonArray(State.Seed["timeOffTypes"].AsArray().Select(t =>
		{
			double approved = State.TimeOff.Where(r => r.EmployeeId == Store.Id(me) && r.TypeId == (int)t["id"] && r.Status == Store.Approved).Sum(r => TimeOffHours(r, (bool)t["wholeDays"]));
			return (JsonNode)new JsonObject { ["PayAdjustmentName"] = (string)t["name"], ["UsedAmount"] = (double)t["used"], ["ApprovedAmount"] = approved, ["AvailableAmount"] = (double)t["balance"] - approved };
		}).ToArray());

		IResult CreateTimeOff(JsonObject me, JsonObject body)
		{
			int typeId = (int?)body["TimeOffTypeId"] ?? 0;
			if (!State.Seed["timeOffTypes"].AsArray().Any(t => (int)t["id"] == typeId)) return Error(400, "InvalidTimeOffType", "Unknown time off type");
			DateTime start = Store.ParseDate((string)body["Start"]), end = Store.ParseDate((string)body["End"]);
			if (end < start) return Error(400, "InvalidDateRange", "The end is before the start");
			if (start.Date < DateTime.Today) return Error(400, "TimeOffInPast", "Time off cannot start in the past");
			if (State.TimeOff.Any(r => r.EmployeeId == Store.Id(me) && r.Status != Store.Cancelled && r.Start.Date <= end.Date && r.End.Date >= start.Date))
				// Refused as the app reads it (RaiseHolidayRequestViewModel.CheckErrorCode): HTTP 200, a non-zero status and the rule's name.
				return Json(new JsonObject { ["status"] = 9, ["message"] = $"TimeOffRequestCannotOverlapExistingTimeOffRequestFor{(start.Date == end.Date ? "Single" : "Multiple")}Day" });
			var rec = new TimeOffRec { Id = State.NextId(), EmployeeId = Store.Id(me), TypeId = typeId, Start = start, End = end, Comment = (string)body["Comment"] ?? "" };
			Audit(rec, me, Store.Pending, rec.Comment);
			State.TimeOff.Add(rec);
			return Ok(TimeOffJson(rec));
		}
		#endregion

		#region Available shifts and swaps
		/// <summary>An open shift the employee can work, in the future and clear of their own shifts.</summary>
		bool CanTake(JsonObject me, Shift s) => s.Start > DateTime.Now && Store.CanWork(me, s.JobId)
			&& !State.Shifts.Any(o => o.EmployeeId == Store.Id(me) && o.Start < s.End && s.Start < o.End)
			&& !TimeOffOn(me, s.Start.Date).Any();

		JsonNode AvailableJson(Shift s) => new JsonObject
		{
			["ShiftId"] = s.Id.ToString(), ["Start"] = Store.Stamp(s.Start), ["End"] = Store.Stamp(s.End), ["JobNames"] = (string)State.Job(s.JobId)["name"], ["SiteName"] = (string)State.Seed["site"]["longName"]
		};

		JsonObject SwapShiftJson(Shift s, string type) => new JsonObject
		{
			["type"] = type, ["shiftId"] = s.Id.ToString(), ["shiftStart"] = Store.Stamp(s.Start), ["shiftEnd"] = Store.Stamp(s.End),
			["jobNames"] = (string)State.Job(s.JobId)["name"], ["jobColor"] = (string)State.Job(s.JobId)["color"], ["fixedShift"] = false
		};

		/// <summary>
		/// A swap's status as the app reads it: the name whose code (GetRequestStatusCode) GetApprovalStatus takes for it -
		/// "y" waiting on the other employee, "n" on the manager, "a" approved, "d" denied by the manager, "r" declined, "x" cancelled.
		/// </summary>
		static string SentStatus(string status) => status switch
		{
			"SwapPending" => "AwaitingManager", "AwaitingManager" => "RecipientDenied", "Approved" => "ManagerApproved",
			"Denied" => "ManagerDenied", "RecipientDenied" => "SwapPending", _ => "Canceled"
		};

		/// <summary>
		/// A swap's code as the recipient's list (MyShiftSwapsViewModel.BuildData) reads it through GetApprovalStatus: "y" waiting
		/// on them, "n" on the manager, "a" approved, "d" denied by the manager, "r" declined, "x" cancelled.
		/// </summary>
		static string ApprovalCode(string status) => status switch
		{
			"SwapPending" => "y", "AwaitingManager" => "n", "Approved" => "a", "Denied" => "d", "RecipientDenied" => "r", _ => "x"
		};

		/// <summary>SwapShiftRequestResource, seen by the swapper.</summary>
		JsonNode SwapJson(SwapRec w) => new JsonObject
		{
			["swapRequestId"] = w.Id.ToString(), ["swapperScheduledShiftId"] = w.SwapperShift.ToString(), ["swappeeScheduledShiftId"] = w.SwappeeShift.ToString(),
			["swappeeName"] = Store.FullName(State.Employee(w.SwappeeId)), ["swapperNetWeeklyHoursDelta"] = Hours(ShiftById(w.SwappeeShift)) - Hours(ShiftById(w.SwapperShift)),
			["startOfWeek"] = Store.Stamp(State.WeekOf(ShiftById(w.SwapperShift).Start)), ["requestStatus"] = SentStatus(w.Status),
			["lostShift"] = SwapShiftJson(ShiftById(w.SwapperShift), "Losing"), ["gainedShift"] = SwapShiftJson(ShiftById(w.SwappeeShift), "Gaining")
		};

		IResult SubmitSwap(JsonObject me, int mineId, int[] wanted)
		{
			var mine = State.Shifts.FirstOrDefault(s => s.Id == mineId && s.EmployeeId == Store.Id(me));
			if (mine == null || mine.Start < DateTime.Now) return Error(404, "ShiftNotSwappable", "Only your future shifts can be swapped");
			var created = new List<SwapRec>();
			foreach (var id in wanted)
			{
				var other = State.Shifts.FirstOrDefault(s => s.Id == id && s.EmployeeId != null && s.EmployeeId != Store.Id(me));
				if (other == null || !Store.CanWork(me, other.JobId) || !Store.CanWork(State.Employee(other.EmployeeId.Value), mine.JobId))
					return Error(409, "ShiftNotEligible", $"Shift {id} cannot be swapped with yours");
				if (State.Swaps.Any(w => w.SwapperShift == mineId && w.SwappeeShift == id && (w.Status == "SwapPending" || w.Status == "AwaitingManager")))
					return Error(409, "SwapAlreadyRequested", $"A swap with shift {id} is already pending");
				created.Add(new SwapRec { Id = State.NextId(), SwapperId = Store.Id(me), SwapperShift = mineId, SwappeeId = other.EmployeeId.Value, SwappeeShift = id, Status = "SwapPending" });
			}
			State.Swaps.AddRange(created);
			return Ok(new JsonArray(created.Select(SwapJson).ToArray()));
		}

		/// <summary>The swapper cancels; the recipient accepts (to the manager) or denies.</summary>
		IResult UpdateSwap(JsonObject me, int id, string status)
		{
			var w = State.Swaps.FirstOrDefault(x => x.Id == id);
			bool open = w != null && (w.Status == "SwapPending" || w.Status == "AwaitingManager");
			bool allowed = open && (status == "SenderCanceled" ? w.SwapperId == Store.Id(me)
				: (status == "AwaitingManager" || status == "RecipientDenied") && w.SwappeeId == Store.Id(me) && w.Status == "SwapPending");
			if (!allowed) return Error(w == null ? 404 : 409, "SwapNotChangeable", "The swap request cannot be changed that way");
			w.Status = status;
			return Ok(SwapJson(w));
		}
		#endregion

		/// <summary>
		/// The other employees with a shift around the given one: overlapping it, within ProximityHours of it or on its
		/// day (FilterOnTime), in any job or its own (FilterOnShiftDetail SameJobType).
		/// </summary>
		IResult WhoElseIsWorking(JsonObject me, IQueryCollection query)
		{
			var mine = State.Shifts.FirstOrDefault(s => s.Id.ToString() == query["SurroundingShiftId"] && s.EmployeeId == Store.Id(me));
			if (mine == null) return Json(new JsonObject { ["Success"] = false, ["Messages"] = "No such shift" });
			double.TryParse(query["ProximityHours"], out var hours);
			var around = State.Shifts.Where(s => s.EmployeeId != null && s.EmployeeId != mine.EmployeeId && (string)query["FilterOnTime"] switch
			{
				"IncludeEntireDay" => s.Start.Date == mine.Start.Date,
				"IncludeWithinProximity" => s.Start < mine.End.AddHours(hours) && mine.Start.AddHours(-hours) < s.End,
				_ => s.Start < mine.End && mine.Start < s.End
			} && ((string)query["FilterOnShiftDetail"] != "SameJobType" || s.JobId == mine.JobId));
			return Json(new JsonObject
			{
				["Success"] = true,
				["Schedule"] = new JsonObject { ["Employees"] = new JsonArray(around.GroupBy(s => s.EmployeeId.Value).Select(g => (JsonNode)new JsonObject
				{
					["EmployeeID"] = g.Key, ["FullName"] = Store.FullName(State.Employee(g.Key)),
					["Shifts"] = new JsonArray(g.Select(s => (JsonNode)new JsonObject { ["ShiftID"] = s.Id, ["EmployeeID"] = g.Key }).ToArray())
				}).ToArray()) }
			});
		}

		#region Profile and availability
		/// <summary>PELDAVIKEmployeeInfoByHomeSite: seeded details with the saved changes over them.</summary>
		JsonObject Profile(JsonObject me)
		{
			var p = new JsonObject
			{
				["ID"] = Store.Id(me).ToString(), ["FirstName"] = (string)me["firstName"], ["LastName"] = (string)me["lastName"], ["BadgeNumber"] = (string)me["badge"],
				["Email"] = (string)me["email"], ["CellPhone"] = (string)me["cellPhone"], ["Address"] = me["address"]?.DeepClone() ?? new JsonObject(),
				["Notifications"] = new JsonArray(), ["Uri"] = $"/employees/{Store.Id(me)}"
			};
			if (me["profile"] is JsonObject saved)
			{
				foreach (var kv in saved) p[kv.Key] = kv.Value?.DeepClone();
			}
			return p;
		}

		/// <summary>PELDAVIKEmployeeAvailabilityRequestInfo: one week of the seeded general availability.</summary>
		JsonObject Availability(JsonObject me)
		{
			var rows = State.Seed["availability"].AsArray().Where(a => (int)a["employeeId"] == Store.Id(me)).ToList();
			return new JsonObject
			{
				["NumberOfWeeks"] = 1, ["DateRange"] = new JsonObject { ["Start"] = Store.Stamp(State.WeekOf(DateTime.Today)), ["End"] = null },
				["DayRows"] = new JsonArray(Enumerable.Range(0, 7).Select(d =>
				{
					var a = rows.FirstOrDefault(r => (int)r["dayOfWeek"] == d);
					var spans = a == null || (bool?)a["allDay"] == true ? new JsonArray() : new JsonArray(new JsonObject { ["Start"] = (string)a["start"], ["End"] = (string)a["end"] });
					// AvailabilityRangeType: 0 unavailable, 1 available all day, 2 available for the spans.
					var column = new JsonObject { ["WeekNumber"] = 1, ["AvailabilityRangeType"] = a == null ? 0 : (bool?)a["allDay"] == true ? 1 : 2, ["TimeSpans"] = spans };
					return (JsonNode)new JsonObject { ["DayOfWeek"] = d, ["WeekColumns"] = new JsonArray(column) };
				}).ToArray())
			};
		}

		JsonArray AvailabilityRequests(JsonObject me) =>
			new JsonArray(State.AvailabilityRequests.Where(r => (int)r["EmployeeID"] == Store.Id(me)).Select(r => r.DeepClone()).ToArray());

		IResult CreateAvailabilityRequest(JsonObject me, JsonObject body)
		{
			var start = Store.ParseDate((string)body["Start"]);
			DateTime? end = body["End"] == null ? null : Store.ParseDate((string)body["End"]);
			// Refused with a string key as the user message, as EmployeeScheduleRequirementsAddViewModel shows it (Localiser.Get).
			if (start.Date <= DateTime.Today) return Error(400, "AvailabilityRequestErrorCodes.AvailabilityStartMustBeInFuture", "AvailabilityRequestErrorCodes.AvailabilityStartMustBeInFuture");
			if (end != null && end < start) return Error(400, "AvailabilityRequestErrorCodes.InvalidDateRange", "AvailabilityRequestErrorCodes.InvalidDateRange");
			var ranges = body["AvailabilityRequestRange"]?.AsArray() ?? new JsonArray();
			if (ranges.Any(r => (bool?)r["IsAllDay"] != true && TimeSpan.Parse((string)r["StartOffset"] ?? "00:00") >= TimeSpan.Parse((string)r["EndOffset"] ?? "1.00:00")))
				return Error(400, "AvailabilityRequestErrorCodes.InvalidAvailabilityRange", "AvailabilityRequestErrorCodes.InvalidAvailabilityRange");
			if (State.AvailabilityRequests.Any(r => (int)r["EmployeeID"] == Store.Id(me) && (string)r["StatusCode"] == "Requested"))
				return Error(409, "AvailabilityRequestErrorCodes.AvailabilityRequestPending", "AvailabilityRequestErrorCodes.AvailabilityRequestPending");
			var rec = new JsonObject
			{
				["ID"] = State.NextId(), ["EmployeeID"] = Store.Id(me), ["StatusCode"] = "Requested", ["StartDate"] = Store.Stamp(start), ["EndDate"] = end == null ? null : Store.Stamp(end.Value),
				["RequestedTimestamp"] = Store.Stamp(DateTime.Now), ["LastStatusUpdateTimestamp"] = Store.Stamp(DateTime.Now), ["LastStatusUpdateUserID"] = Store.Id(me).ToString(),
				["Comment"] = (string)body["Comment"], ["AvailabilityRequestRange"] = ranges.DeepClone()
			};
			State.AvailabilityRequests.Add(rec);
			return Ok(rec.DeepClone());
		}
		#endregion
	}
}

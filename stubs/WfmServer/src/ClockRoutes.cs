// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the clock manager routes of 011 ClockManager/API (clocks, settings, the user's state, punches).
// Punches are checked against the employee's state, stored, and read back by the timecard.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		void MapClock(WebApplication app)
		{
			app.MapGet("/api/user/{userId}/clocks", Auth((ctx, me) =>
				Own(ctx, me, "userId") ? Json(new JsonObject { ["Clocks"] = new JsonArray(State.Seed["clocks"].AsArray().Select(c => (JsonNode)ClockJson(c)).ToArray()) }) : Results.StatusCode(403)));
			app.MapGet("/api/clock/{serialNumber}/settings", Auth((ctx, me) =>
			{
				var clock = Clock(ctx);
				if (clock == null) return Results.NotFound();
				var details = ClockJson(clock);
				return Json(new JsonObject
				{
					["ClockSettings"] = new JsonObject
					{
						["WfmStartOfWeek"] = State.StartDayOfWeek, ["BusinessUnitId"] = (string)clock["siteId"], ["IdleMessage"] = details["IdleMessage"]?.DeepClone(), ["UnpairedPunchThreshold"] = 16,
						["UtcOffset"] = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes, ["TimeZoneName"] = TimeZoneInfo.Local.Id, ["TimeFormat"] = "HH:mm",
						["EssEnabled"] = true, ["TimeOffEnabled"] = true, ["EssNumberOfWeeksToSynchroniseFuture"] = 2, ["EssNumberOfWeeksToSynchronisePast"] = 2, ["Details"] = details
					}
				});
			}));
			app.MapGet("/api/clock/{serialNumber}/user/{userId}", Auth((ctx, me) =>
			{
				if (Clock(ctx) == null) return Results.NotFound();
				if (!Own(ctx, me, "userId")) return Results.StatusCode(403);
				lock (State) return Json(new JsonObject { ["ServerDate"] = Store.Stamp(DateTime.Now), ["User"] = ClockUser(me) });
			}));
			app.MapGet("/api/user/{employeeId}/punches", Auth((ctx, me) =>
			{
				if (!Own(ctx, me, "employeeId")) return Results.StatusCode(403);
				string from = ctx.Request.Query["From"], to = ctx.Request.Query["To"];
				lock (State)
				{
					var punches = State.Punches.Where(p => p.EmployeeId == Store.Id(me) && (from == null || p.Time >= Store.ParseDate(from)) && (to == null || p.Time <= Store.ParseDate(to)))
						.OrderBy(p => p.Time).Select(p => (JsonNode)PunchJson(p)).ToArray();
					return Json(new JsonObject { ["Punches"] = new JsonArray(punches), ["AssociatedClocks"] = new JsonArray(State.Seed["clocks"].AsArray().Select(c => (JsonNode)ClockJson(c)).ToArray()) });
				}
			}));
			app.MapPost("/api/clock/{serialNumber}/punch", Auth(async (ctx, me) =>
			{
				var body = await Body(ctx);
				if (Clock(ctx) == null) return Results.NotFound();
				var punch = body["Punch"] as JsonObject ?? new JsonObject();
				lock (State)
				{
					var rec = new PunchRec
					{
						Id = State.NextId(), EmployeeId = Store.Id(me), Function = (string)punch["Function"], JobId = (string)punch["JobId"], Serial = (string)ctx.Request.RouteValues["serialNumber"],
						Time = punch["Time"] == null ? DateTime.Now : Store.ParseDate((string)punch["Time"])
					};
					// A clock-in names no job unless one was chosen (the site does not require one): it is the primary job.
					if (rec.Function == "START_SHIFT" && rec.JobId == null)
						rec.JobId = ((int)me["jobs"][0]).ToString();
					bool accepted = Allowed(me, rec);
					if (accepted) State.Punches.Add(rec);
					return Json(new JsonObject { ["Accepted"] = accepted });
				}
			}));
		}

		static bool Own(HttpContext ctx, JsonObject me, string key) => (string)ctx.Request.RouteValues[key] == Store.Id(me).ToString();

		JsonNode Clock(HttpContext ctx) => State.Seed["clocks"].AsArray().FirstOrDefault(c => (string)c["serial"] == (string)ctx.Request.RouteValues["serialNumber"]);

		/// <summary>ClockDetails.</summary>
		static JsonObject ClockJson(JsonNode c) => new JsonObject
		{
			["Id"] = (string)c["id"], ["SN"] = (string)c["serial"], ["Location"] = (string)c["location"], ["BusinessUnitId"] = (string)c["siteId"], ["IsEnabled"] = true,
			["Latitude"] = (double?)c["latitude"], ["Longitude"] = (double?)c["longitude"], ["MobileRadius"] = (double?)c["mobileRadius"],
			["IdleMessage"] = "Welcome", ["KeyPrompt"] = "Enter your badge", ["UnpairedPunchThreshold"] = 16, ["TimeZoneId"] = TimeZoneInfo.Local.Id, ["VirtualClockSnList"] = new JsonArray()
		};

		static JsonObject PunchJson(PunchRec p) => new JsonObject
		{
			["Id"] = p.Id, ["Function"] = p.Function, ["JobId"] = p.JobId, ["Time"] = Store.Stamp(p.Time), ["SerialNumber"] = p.Serial, ["IsValid"] = true, ["ValidationCode"] = 0
		};

		/// <summary>The employee's last punch, or null when never punched.</summary>
		PunchRec LastPunch(JsonObject me) => State.Punches.Where(p => p.EmployeeId == Store.Id(me)).OrderBy(p => p.Time).LastOrDefault();

		/// <summary>Punch transitions: off the clock only START_SHIFT; on a meal or break only its end; on the clock out, meal, break or a transfer to another job.</summary>
		bool Allowed(JsonObject me, PunchRec p)
		{
			var last = LastPunch(me);
			if (last != null && p.Time < last.Time) return false;
			string state = last?.Function ?? "END_SHIFT";
			bool jobOk = p.JobId == null || int.TryParse(p.JobId, out var job) && Store.CanWork(me, job);
			switch (p.Function)
			{
				case "START_SHIFT": return state == "END_SHIFT" && jobOk;
				case "MEAL_OUT": return state == "MEAL_IN";
				case "BREAK_OUT": return state == "BREAK_IN";
				case "END_SHIFT":
				case "MEAL_IN":
				case "BREAK_IN": return state == "START_SHIFT" || state == "MEAL_OUT" || state == "BREAK_OUT" || state == "JOB_TRANSFER";
				case "JOB_TRANSFER":
					var current = State.Punches.Where(x => x.EmployeeId == Store.Id(me) && (x.Function == "START_SHIFT" || x.Function == "JOB_TRANSFER")).OrderBy(x => x.Time).LastOrDefault()?.JobId;
					return (state == "START_SHIFT" || state == "MEAL_OUT" || state == "BREAK_OUT" || state == "JOB_TRANSFER") && jobOk && p.JobId != null && p.JobId != current;
				default: return false;
			}
		}

		/// <summary>ClockUser: the employee, their jobs, the site's meal and break rules (no punch rule: clock-ins are not held to a schedule) and their latest status first in History.</summary>
		JsonObject ClockUser(JsonObject me)
		{
			var last = LastPunch(me);
			return new JsonObject
			{
				["UserId"] = Store.Id(me).ToString(), ["FirstName"] = (string)me["firstName"], ["LastName"] = (string)me["lastName"], ["BadgeNumber"] = (string)me["badge"], ["Pin"] = (string)me["pin"],
				["IsManager"] = (bool?)me["manager"] == true, ["EssUsername"] = (string)me["login"], ["HasEssCredentials"] = true, ["IsValidEssCredentials"] = true,
				["History"] = last == null ? new JsonArray() : new JsonArray(new JsonObject { ["Status"] = last.Function, ["StatusUpdateTime"] = Store.Stamp(last.Time), ["SourceClockSerialNumber"] = last.Serial, ["JobId"] = last.JobId }),
				["Jobs"] = new JsonArray(me["jobs"].AsArray().Select((j, i) => (JsonNode)new JsonObject
				{
					["JobId"] = ((int)j).ToString(), ["Name"] = (string)State.Job((int)j)["name"], ["DepartmentId"] = ((int)State.Job((int)j)["departmentId"]).ToString(), ["IsPrimary"] = i == 0, ["UserId"] = Store.Id(me).ToString()
				}).ToArray()),
				["MealRule"] = State.Seed["clockRules"]["MealRule"].DeepClone(), ["BreakRule"] = State.Seed["clockRules"]["BreakRule"].DeepClone(),
				["Shifts"] = new JsonArray(), ["PunchEdits"] = new JsonArray(), ["Timecards"] = new JsonArray(), ["Schedules"] = new JsonArray()
			};
		}
	}
}

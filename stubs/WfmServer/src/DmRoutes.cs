// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the district manager (DM) routes - a district's labour cost, sales, hours, KPIs and weekly metrics,
// computed per store and day from the stored shifts, punches and swaps (only the seeded site holds any).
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
		const string Dm = "/data/wfmdm/api/v1-beta1/{siteId}/";

		/// <summary>A store's day in figures.</summary>
		sealed class DmDay
		{
			public string Store; public DateTime Date;
			public double Scheduled, Actual, Sales, Forecast, Rate, Budget;
			public int Edits, Exceptions, Unpaired, PunchAdjustments, PayAdjustments;
			public double PayAdjustmentAmount;
		}

		/// <summary>Runs the handler for each store and day of the week asked for, when the caller manages the district.</summary>
		RequestDelegate District(Func<List<DmDay>, JsonNode> handler) => Auth((ctx, me) =>
		{
			var siteId = (string)ctx.Request.RouteValues["siteId"];
			var district = State.Seed["districts"]?.AsArray().FirstOrDefault(d => (string)d["nativeId"] == siteId);
			// The site's own manager reads the site's figures as a district of one store.
			var stores = siteId == State.SiteId && (bool?)me["manager"] == true ? new JsonArray(siteId) : district?["stores"].AsArray();
			if (stores == null || district != null && me["modules"]?["dm"]?.AsArray().Any(s => (string)s["nativeId"] == siteId) != true)
				return Error(403, "NotAuthorized", "Not a district of this user");
			var week = Store.ParseDate((string)ctx.Request.RouteValues["weekStart"]).Date;
			lock (State)
				return Ok(handler(stores.SelectMany(s => Enumerable.Range(0, 7).Select(i => Day((string)s, week.AddDays(i)))).ToList()));
		});

		void MapDm(WebApplication app)
		{
			app.MapGet(Dm + "laborCost/{weekStart}", District(days => PerDay(days, d => new JsonObject
			{
				["BusinessDate"] = Store.Stamp(d.Key), ["ScheduledCost"] = d.Sum(x => x.Scheduled * x.Rate), ["ActualCost"] = d.Sum(x => x.Actual * x.Rate),
				["ForecastSales"] = d.Sum(x => x.Forecast), ["ActualSales"] = d.Sum(x => x.Sales), ["Budget"] = d.Sum(x => x.Forecast * x.Budget / 100)
			})));
			app.MapGet(Dm + "salesSummary/{weekStart}", District(days => PerDay(days, d => new JsonObject { ["BusinessDate"] = Store.Stamp(d.Key), ["ForecastSales"] = d.Sum(x => x.Forecast), ["ActualSales"] = d.Sum(x => x.Sales) })));
			app.MapGet(Dm + "laborHours/{weekStart}", District(days => PerDay(days, d => new JsonObject { ["BusinessDate"] = Store.Stamp(d.Key), ["ScheduledHours"] = d.Sum(x => x.Scheduled), ["ActualHours"] = d.Sum(x => x.Actual) })));
			app.MapGet(Dm + "kpis/{weekStart}", District(days => new JsonArray(days.Select(d => (JsonNode)new JsonObject
			{
				["StoreId"] = d.Store, ["StoreName"] = StoreName(d.Store), ["BusinessDate"] = Store.Stamp(d.Date), ["ScheduleEdits"] = d.Edits,
				["ScheduledHours"] = d.Scheduled, ["ActualHours"] = d.Actual, ["PunchExceptions"] = d.Exceptions, ["UnpairedPunches"] = d.Unpaired,
				["PunchAdjustments"] = d.PunchAdjustments, ["PayAdjustments"] = d.PayAdjustments, ["PayAdjustmentAmount"] = Math.Round(d.PayAdjustmentAmount, 2)
			}).ToArray())));
			app.MapGet(Dm + "metrics/{weekStart}", District(days => new JsonArray(days.GroupBy(d => d.Store).Select(s => (JsonNode)new JsonObject
			{
				["StoreId"] = s.Key, ["StoreName"] = StoreName(s.Key), ["Metrics"] = new JsonObject
				{
					["scheduledHours"] = s.Sum(x => x.Scheduled), ["actualHours"] = s.Sum(x => x.Actual), ["hoursVariance"] = s.Sum(x => x.Actual - x.Scheduled),
					["scheduledCost"] = s.Sum(x => x.Scheduled * x.Rate), ["actualCost"] = s.Sum(x => x.Actual * x.Rate),
					["forecastSales"] = s.Sum(x => x.Forecast), ["actualSales"] = s.Sum(x => x.Sales), ["salesVariance"] = s.Sum(x => x.Sales - x.Forecast)
				}
			}).ToArray())));
		}

		static JsonArray PerDay(List<DmDay> days, Func<IGrouping<DateTime, DmDay>, JsonObject> row) => new JsonArray(days.GroupBy(d => d.Date).Select(d => (JsonNode)row(d)).ToArray());

		string StoreName(string store) => store == State.SiteId ? (string)State.Seed["site"]["longName"] : store;

		/// <summary>
		/// Scheduled hours are the assigned shifts less meals; worked hours run from a start or meal end to the
		/// next meal or end. A start or end punch more than 5 minutes off the employee's shift (or with no shift)
		/// is an exception; a shift started on a past day and never ended is unpaired. Schedule edits are the
		/// approved swaps of the day's shifts and the shifts the manager filled. Sales are the seeded takings; the forecast is the scheduled hours
		/// at the seeded sales per hour, the budget a share of it.
		/// </summary>
		DmDay Day(string store, DateTime date)
		{
			var labor = State.Seed["labor"];
			var day = new DmDay { Store = store, Date = date, Rate = (double)labor["hourlyRate"], Budget = (double)labor["budgetPercent"] };
			if (store != State.SiteId)
				return day;
			var shifts = State.Shifts.Where(s => s.EmployeeId != null && s.Start.Date == date).ToList();
			day.Scheduled = shifts.Sum(s => (s.End - s.Start).TotalHours - s.MealMinutes / 60.0);
			day.Forecast = day.Scheduled * (double)labor["salesPerHour"];
			day.Sales = State.Seed["sales"].AsArray().Where(s => State.WeekOf(DateTime.Today).AddDays((int)s["day"]) == date).Sum(s => (double)s["amount"]);
			day.Edits = State.Swaps.Count(w => w.Status == "Approved" && State.Shifts.Any(s => (s.Id == w.SwapperShift || s.Id == w.SwappeeShift) && s.Start.Date == date))
				+ shifts.Count(s => s.Edited);
			// A punch the manager moved is a punch adjustment; its worked shift's changed hours are a pay adjustment at the seeded rate.
			day.PunchAdjustments = State.Punches.Count(p => p.Time.Date == date && p.Original.HasValue);
			foreach (var start in State.Punches.Where(p => p.Function == "START_SHIFT" && p.Time.Date == date))
			{
				var end = EndOf(start);
				if (!start.Original.HasValue && end?.Original.HasValue != true)
					continue;
				day.PayAdjustments++;
				double Hours(DateTime from, DateTime? to) => to.HasValue ? (to.Value - from).TotalHours : 0;
				day.PayAdjustmentAmount += (Hours(start.Time, end?.Time) - Hours(start.Original ?? start.Time, end?.Original ?? end?.Time)) * day.Rate;
			}
			foreach (var punches in State.Punches.Where(p => p.Time.Date == date).OrderBy(p => p.Time).GroupBy(p => p.EmployeeId))
			{
				DateTime? on = null;
				string last = null;
				foreach (var p in punches)
				{
					if (p.Function == "START_SHIFT" || p.Function == "MEAL_OUT")
						on = p.Time;
					else if ((p.Function == "END_SHIFT" || p.Function == "MEAL_IN") && on != null)
					{
						day.Actual += (p.Time - on.Value).TotalHours;
						on = null;
					}
					if (p.Function != "START_SHIFT" && p.Function != "END_SHIFT")
						continue;
					last = p.Function;
					var shift = shifts.FirstOrDefault(s => s.EmployeeId == p.EmployeeId);
					if (shift == null || Math.Abs((p.Time - (p.Function == "START_SHIFT" ? shift.Start : shift.End)).TotalMinutes) > 5)
						day.Exceptions++;
				}
				if (last == "START_SHIFT" && date < DateTime.Today)
					day.Unpaired++;
			}
			return day;
		}
	}
}

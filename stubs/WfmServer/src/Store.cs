// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the in-memory state, loaded from seed.json (days in the seed count from the start of this week).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace WfmStub
{
	/// <summary>A scheduled shift; Edited once the manager changed its assignment (a schedule edit).</summary>
	public sealed class Shift { public int Id, JobId, MealMinutes; public int? EmployeeId; public DateTime Start, End; public bool Edited; }
	/// <summary>A punch; Original holds the time as punched once a manager edited it (for an end the manager added, the start's time).</summary>
	public sealed class PunchRec { public int Id, EmployeeId; public string Function, JobId, Serial; public DateTime Time; public DateTime? Original; }
	public sealed class TimeOffRec { public int Id, EmployeeId, TypeId, Status; public DateTime Start, End, Modified; public string Comment; public JsonArray Audits = new JsonArray(); }
	public sealed class SwapRec { public int Id, SwapperId, SwapperShift, SwappeeId, SwappeeShift; public string Status; }

	/// <summary>All state of the server. Callers lock on the store around reads and changes.</summary>
	public sealed class Store
	{
		// RequestStatus values of the app (008 ApprovalStatus.cs).
		public const int Approved = 0, Pending = 5, Cancelled = 8;

		public readonly JsonObject Seed;
		public readonly string Version, SiteId;
		public readonly int StartDayOfWeek;
		public readonly Dictionary<string, int> Sessions = new Dictionary<string, int>();
		public readonly List<JsonObject> Employees;
		public readonly List<Shift> Shifts = new List<Shift>();
		public readonly List<PunchRec> Punches = new List<PunchRec>();
		public readonly List<TimeOffRec> TimeOff = new List<TimeOffRec>();
		public readonly List<SwapRec> Swaps = new List<SwapRec>();
		public readonly List<JsonObject> AvailabilityRequests = new List<JsonObject>();
		/// <summary>Logins for which a reset e-mail was asked (nothing is sent).</summary>
		public readonly List<string> ResetRequests = new List<string>();
		int m_nextId = 10000;

		public Store(JsonObject seed)
		{
			Seed = seed;
			Version = (string)seed["version"];
			SiteId = (string)seed["site"]["siteId"];
			StartDayOfWeek = (int)seed["site"]["startDayOfWeek"];
			Employees = seed["employees"].AsArray().Select(e => e.AsObject()).ToList();
			var week = WeekOf(DateTime.Today);
			DateTime At(JsonNode day, JsonNode time) => week.AddDays((int)day).Add(TimeSpan.Parse((string)time));
			foreach (var s in seed["shifts"].AsArray())
			{
				var start = At(s["day"], s["start"]);
				var end = At(s["day"], s["end"]);
				Shifts.Add(new Shift { Id = (int)s["id"], EmployeeId = (int?)s["employeeId"], JobId = (int)s["jobId"], Start = start, End = end <= start ? end.AddDays(1) : end, MealMinutes = (int?)s["mealMinutes"] ?? 0 });
			}
			foreach (var p in seed["punches"].AsArray())
			{
				Punches.Add(new PunchRec { Id = NextId(), EmployeeId = (int)p["employeeId"], Function = (string)p["function"], JobId = (string)p["jobId"], Time = At(p["day"], p["time"]) });
			}
			foreach (var t in seed["timeOff"].AsArray())
			{
				var rec = new TimeOffRec { Id = (int)t["id"], EmployeeId = (int)t["employeeId"], TypeId = (int)t["typeId"], Start = week.AddDays((int)t["startDay"]), End = week.AddDays((int)t["endDay"]), Comment = (string)t["comment"], Modified = DateTime.Now };
				rec.Status = (string)t["status"] == "Approved" ? Approved : Pending;
				TimeOff.Add(rec);
			}
		}

		public int NextId() => ++m_nextId;

		public static string Stamp(DateTime t) => t.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);

		/// <summary>Dates as the app sends them ("2024-03-5", ISO stamps); a query tail after a second '?' is dropped.</summary>
		public static DateTime ParseDate(string text) => DateTime.Parse(text.Split('?')[0], CultureInfo.InvariantCulture);

		public DateTime WeekOf(DateTime day) => day.Date.AddDays(-(((int)day.DayOfWeek - StartDayOfWeek + 7) % 7));

		public JsonObject Employee(int id) => Employees.FirstOrDefault(e => (int)e["id"] == id);

		public static int Id(JsonObject employee) => (int)employee["id"];

		public static string FullName(JsonObject e) => $"{e["firstName"]} {e["lastName"]}";

		public JsonObject CheckPassword(string login, string password) =>
			login == null ? null : Employees.FirstOrDefault(e => string.Equals((string)e["login"], login, StringComparison.OrdinalIgnoreCase) && (string)e["password"] == password);

		/// <summary>Password rules, answered with the status codes PELDAVIKSessionService reads (0 = changed).</summary>
		public int ChangePassword(JsonObject me, string oldPwd, string newPwd, string confirmPwd)
		{
			lock (this)
			{
				if ((string)me["password"] != oldPwd) return 1302;
				if (string.IsNullOrEmpty(newPwd) || newPwd.Length < 8) return 1303;
				if (!newPwd.Any(char.IsUpper)) return 1304;
				if (!newPwd.Any(char.IsDigit)) return 1305;
				if (newPwd.IndexOf((string)me["login"], StringComparison.OrdinalIgnoreCase) >= 0) return 1306;
				if (newPwd == oldPwd) return 1307;
				if (newPwd != confirmPwd) return 1;
				me["password"] = newPwd;
				me.Remove("passwordExpired");
				return 0;
			}
		}

		public bool RequestReset(string login)
		{
			lock (this)
			{
				var e = Employees.FirstOrDefault(x => string.Equals((string)x["login"], login, StringComparison.OrdinalIgnoreCase));
				if (e != null) ResetRequests.Add((string)e["login"]);
				return e != null;
			}
		}

		JsonObject Site() => new JsonObject
		{
			["siteId"] = SiteId, ["nativeId"] = (string)Seed["site"]["nativeId"], ["siteDescription"] = (string)Seed["site"]["longName"],
			["locale"] = (string)Seed["site"]["locale"], ["server"] = ""
		};

		/// <summary>The portal's globals script: session data, the modules with their sites, and the pages.</summary>
		public string GlobalsJs(JsonObject me)
		{
			var meta = new JsonObject { ["ess"] = new JsonArray(Site()) };
			if ((bool?)me["manager"] == true) meta["sitemgr"] = new JsonArray(Site());
			foreach (var module in me["modules"]?.AsObject() ?? new JsonObject()) meta[module.Key] = module.Value.DeepClone();
			var js = new StringBuilder("window['_globals'] = {};\n");
			void Set(string key, JsonNode value) => js.Append($"window['_globals']['{key}'] = {value.ToJsonString()};\n");
			Set("SITEID", SiteId);
			Set("USER_FULL_NAME", FullName(me));
			Set("BASE_LOCALE", (string)Seed["site"]["locale"]);
			Set("USER_LOCALE", (string)Seed["site"]["locale"]);
			Set("CALENDAR", new JsonObject { ["startDayOfWeek"] = StartDayOfWeek });
			Set("USERNAME", (string)me["login"]);
			Set("USERID", Id(me).ToString());
			Set("APPLICATION_META_DATA", meta);
			foreach (var module in meta.Select(m => m.Key))
			{
				js.Append($"window['_globals']['pages']['{module}.home'] = {new JsonObject { ["appId"] = module, ["pageId"] = module + ".home", ["titleId"] = module + ".title", ["location"] = "/" + module }.ToJsonString()};\n");
			}
			return js.ToString();
		}

		/// <summary>PELDAVIKSiteSettings of the site, with this week as the pay period.</summary>
		public JsonObject SiteSettings()
		{
			var week = WeekOf(DateTime.Today);
			var site = Seed["site"];
			return new JsonObject
			{
				["Name"] = (string)site["name"], ["LongName"] = (string)site["longName"], ["SiteID"] = int.Parse((string)site["nativeId"]), ["SiteCode"] = (string)site["name"],
				["StartOfWeek"] = StartDayOfWeek, ["EffectiveStartOfWeek"] = Stamp(week), ["CurrentBusinessDate"] = Stamp(DateTime.Today),
				["PayPeriodStartDate"] = Stamp(week), ["PayPeriodEndDate"] = Stamp(week.AddDays(6)), ["PayPeriodStartTimestamp"] = Stamp(week), ["PayPeriodEndTimestamp"] = Stamp(week.AddDays(7)),
				["EarliestOpenPayPeriodStartDate"] = Stamp(week), ["EarliestOpenPayPeriodEndDate"] = Stamp(week.AddDays(6)), ["PayPeriodIsWeekly"] = true, ["UseDayCut"] = false
			};
		}

		public JsonObject Job(int id) => Seed["jobs"].AsArray().Select(j => j.AsObject()).FirstOrDefault(j => (int)j["id"] == id);

		public JsonObject JobSummary(int id) => new JsonObject { ["ID"] = id, ["Name"] = (string)Job(id)?["name"], ["Uri"] = $"/jobs/{id}" };

		public static bool CanWork(JsonObject employee, int jobId) => employee["jobs"].AsArray().Any(j => (int)j == jobId);

		/// <summary>PELDAVIKJob list of the site.</summary>
		public JsonArray Jobs() => new JsonArray(Seed["jobs"].AsArray().Select(j => (JsonNode)new JsonObject
		{
			["JobID"] = (int)j["id"], ["JobName"] = (string)j["name"], ["JobColor"] = (string)j["color"], ["DepartmentID"] = (int)j["departmentId"],
			["DepartmentName"] = (string)Seed["departments"].AsArray().First(d => (int)d["id"] == (int)j["departmentId"])["name"], ["WorkgroupID"] = 0
		}).ToArray());

		/// <summary>PELDAVIKConfig entries, of one group or all.</summary>
		public JsonArray Features(string group) => new JsonArray(Seed["features"].AsArray().Where(f => group == null || (string)f["groupName"] == group).Select(f => f.DeepClone()).ToArray());
	}
}

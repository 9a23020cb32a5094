/*
 * Drives each WFM API service against a local loopback server and checks two things: the request
 * it sends (verb, path, query and body) and how it turns the reply into a result object. Each test
 * builds a `Loopback` with a canned reply body, plus an optional status code and content type. The
 * service is created for a chosen server version through `V`, and its call runs through the
 * loopback's `Client`. Afterwards the test reads back the recorded `Method`, `Url` and `Body`.
 * Nothing is shared between tests except the fixed `Day`, so they can run in any order.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Employee;
using PELDAVIK.WFM.API.Employee.Services;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Schedule;
using PELDAVIK.WFM.API.Services;
using PELDAVIK.WFM.API.Services.BusinessUnit;
using PELDAVIK.WFM.API.Services.Configuration;
using PELDAVIK.WFM.API.Services.OrgUnits;
using PELDAVIK.WFM.API.Services.SwapShift;
using PELDAVIK.WFM.API.Services.TimeAndAttendance;
using Xunit;

namespace PELDAVIK.WFM.API.Tests
{
	/// <summary>
	/// Each API service sends its request through Siesta to a loopback server and reads the reply.
	/// </summary>
	public class ApiServiceTests
	{
		/// <summary>
		/// 5 March 2024, written into request URLs and bodies; the expected strings below show how
		/// each service formats it.
		/// </summary>
		static readonly DateTime Day = new DateTime(2024, 3, 5);
		/// <summary>
		/// Wraps a version enum in the `ServerVersion` that every service constructor takes, so a
		/// test can pick which server generation the service targets.
		/// </summary>
		static ServerVersion V(PELDAVIKVersion v) => new ServerVersion(v);

		[Fact]
		public async Task ContactInfoPostsEmployeeIds()
		{
			// The reply uses the status/data envelope that most services in this file unwrap into
			// `reply.Object.data`.
			using var s = new Loopback("{\"status\":0,\"data\":[{\"EmployeeID\":7,\"FirstName\":\"Ann\"}]}");
			var reply = await new EmployeeContactInfoService(V(PELDAVIKVersion.V2012)).GetEmployeeContactInfoRequest(s.Client, "12", Day, new[] { 7 });
			Assert.Equal("POST /data/sitemgr/services/Employee.asmx/GetEmployeeContactInfo", s.Method + " " + s.Url);
			// The ids go in the JSON body rather than the query, as an `employeeIDs` array.
			Assert.Contains("\"employeeIDs\":[7]", s.Body);
			Assert.Equal("Ann", reply.Object.data.Single().FirstName);
		}

		[Fact]
		public async Task AvailabilityRequestIsPostedAndAccepted()
		{
			using var s = new Loopback("{\"status\":0,\"data\":{}}");
			var request = new Shared.Models.TimeOff.PELDAVIKEmployeeCreateAvailabilityRequest { Start = Day };
			// The site id travels as a `siteId` query parameter, while the request object is
			// serialised into the body.
			var reply = await new PELDAVIKMyAvailabilityService(V(PELDAVIKVersion.V2020_1)).PostMyAvailabilityRequestAsync(s.Client, "12", request, CancellationToken.None);
			Assert.Equal("POST /data/ess/api/myavailabilityrequest?siteId=12", s.Method + " " + s.Url);
			// Only the date prefix is matched, so the test does not depend on how the time of day
			// or zone is written.
			Assert.Contains("\"Start\":\"2024-03-05", s.Body);
			Assert.True(reply.Object);
		}

		[Fact]
		public void BlockedEndpointsComeFromTheShippedList()
		{
			// For server version 2020.1 the list this service returns is empty; no request is
			// made, so no loopback is needed.
			Assert.Empty(new Services.BlockedApiEndpoints.BlockedApiEndpointsService().GetBlockedApiEndpoints(new Version(2020, 1)));
		}

		[Fact]
		public async Task ScheduleGetsTheWeek()
		{
			using var s = new Loopback("{\"status\":0,\"data\":{\"ID\":\"w1\",\"NetScheduledHours\":32.5}}");
			var reply = await new MyScheduleService(V(PELDAVIKVersion.V2012)).CreateScheduleRequest(s.Client, "12", Day, false, CancellationToken.None);
			// The test pins the date path segment as `2024-03-5`, with the month padded and the
			// day not, and checks `siteId` separately because the query may carry other
			// parameters.
			Assert.StartsWith("GET /data/ess/api/MySchedule/2024-03-5?", s.Method + " " + s.Url);
			Assert.Contains("siteId=12", s.Url);
			Assert.Equal(32.5f, reply.Object.data.NetScheduledHours);
		}

		[Fact]
		public async Task PublicScheduleErrorIsReturnedAsAFailedReply()
		{
			// An empty body with status 500 must still produce a reply object rather than an
			// exception, carrying the code and a null `Object`.
			using var s = new Loopback("", 500);
			var reply = await new MyScheduleService(V(PELDAVIKVersion.Version_10)).CreateScheduleRequest(s.Client, "12", Day, false, CancellationToken.None);
			Assert.Equal(500, reply.Code);
			Assert.Null(reply.Object);
		}

		[Fact]
		public async Task TimecardGetsPublicCalendarDate()
		{
			using var s = new Loopback("{\"status\":0,\"data\":{}}");
			var reply = await new MyTimecardsService(V(PELDAVIKVersion.Version_10)).CreateTimecardRequest(s.Client, "12", Day, CancellationToken.None);
			Assert.StartsWith("GET /data/wfmess/api/v1-beta1/myTimecards/2024-03-5", s.Method + " " + s.Url);
			Assert.True(reply.Success);
			Assert.NotNull(reply.Object.data);
		}

		[Fact]
		public async Task PaySummaryReadsGroups()
		{
			// This service reads a bare JSON array rather than the status/data envelope; each
			// element becomes one group, so two empty objects give a count of 2.
			using var s = new Loopback("[{}, {}]");
			var result = await new PELDAVIKEmployeePaySummaryService(V(PELDAVIKVersion.Version_5)).GetMyTimecardPaySummaryAsync(s.Client, "12", Day, "none", CancellationToken.None);
			Assert.StartsWith("GET /data/ess/api/MyTimecardPaySummary?", s.Method + " " + s.Url);
			// Unlike the path dates above, the search date is sent as a full date-time at
			// midnight.
			Assert.Contains("searchDate=2024-03-05T00:00:00", s.Url);
			Assert.True(result.Success);
			Assert.Equal(2, result.Object.Count);
		}

		[Fact]
		public async Task AccrualTypesPostSite()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"Name\":\"Vacation\",\"Value\":4}]}");
			var result = await new EmployeeTimeOffRequestService(V(PELDAVIKVersion.V2012)).GetAccrualTypes(s.Client, "12");
			// Although the call fetches data, it is a POST to a service endpoint, with the site
			// given in the query.
			Assert.Equal("POST /data/ess/services/TimeOffRequest.asmx/GetAdjustmentTypes?siteId=12", s.Method + " " + s.Url);
			Assert.True(result.Success);
			Assert.Equal(4, result.Object.Single().Value);
		}

		[Fact]
		public async Task AuditReasonsGetPublic()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"ID\":3,\"Name\":\"Late\"}]}");
			// This service returns the list itself rather than a reply wrapper, so the test reads
			// `Single()` directly.
			var reasons = await new AuditReasonService(V(PELDAVIKVersion.peldavik2020)).GetAuditReasons(s.Client, 5, CancellationToken.None);
			Assert.StartsWith("GET /data/wfmsm/api/v1-beta1/AuditReasons/5", s.Method + " " + s.Url);
			Assert.Equal("Late", reasons.Single().Name);
		}

		[Fact]
		public async Task PenaltyThresholdsAreCachedAndPicked()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"Name\":\"Short notice\",\"ThresholdDays\":3}]}");
			var service = new PELDAVIKPenaltyThresholdService(V(PELDAVIKVersion.peldavik2020));
			// Caching must run before `GetClosestPenaltyThreshold`, which reads only what was
			// cached. `Urls` holds every request made, so the test looks for the thresholds
			// request among them without assuming it was the only one. With a single cached
			// threshold, a date one day ahead picks it.
			await service.CachePenaltyThresholdsAndReasonsForSite(s.Client, 5, false);
			Assert.Contains(s.Urls, u => u.StartsWith("GET /data/wfmsm/api/v1-beta1/5/penaltyThresholds/effectiveDate/"));
			Assert.Equal("Short notice", service.GetClosestPenaltyThreshold(DateTime.UtcNow.AddDays(1), false).Name);
		}

		[Fact]
		public async Task WorkgroupsPostedToPrivateService()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"ID\":2,\"Name\":\"Front\"}]}");
			var groups = await new BusinessUnitService(V(PELDAVIKVersion.V2012)).GetAllWorkgroups(s.Client, 5, CancellationToken.None);
			Assert.Equal("POST /data/sitemgr/services/BusinessUnit.asmx/GetWorkgroupsBySite?siteId=5", s.Method + " " + s.Url);
			// The site id is sent twice: in the query and as `siteID` in the JSON body.
			Assert.Contains("\"siteID\":5", s.Body);
			Assert.Equal("Front", groups.Single().Name);
		}

		[Fact]
		public async Task EssFeaturesBecomeDictionary()
		{
			using var s = new Loopback("[{\"groupName\":\"ESS\",\"settingName\":\"ShowPay\",\"value\":\"true\"}]");
			var features = await new FeatureConfigurationService(V(PELDAVIKVersion.Version_5)).LoadESSFeatures(s.Client, 5);
			Assert.StartsWith("GET /data/ess/api/featureconfiguration", s.Method + " " + s.Url);
			// Each entry's group name and setting name are joined with a hyphen to form the key,
			// so ESS plus ShowPay becomes `ESS-ShowPay`.
			Assert.Equal("true", features["ESS-ShowPay"]);
		}

		[Fact]
		public async Task PickupPutsShift()
		{
			using var s = new Loopback("{\"status\":0,\"data\":{\"ShiftID\":\"44\",\"JobNames\":\"Cashier\"}}");
			// Picking up a shift is a PUT, with the shift id as the last path segment.
			var result = await new MyAvailableShiftsService(V(PELDAVIKVersion.V2012)).PickupAvailableShift(s.Client, "12", "44");
			Assert.Equal("PUT /data/ess/api/AvailableUnfilledShifts/44?siteId=12", s.Method + " " + s.Url);
			Assert.Equal("Cashier", result.Object.JobNames);
		}

		[Fact]
		public async Task OrgUnitsComeFromPublicApi()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"orgUnitId\":\"9\",\"description\":\"North\"}]}");
			var reply = await new OrgUnitsService(V(PELDAVIKVersion.TenX)).GetOrgUnits(s.Client, 5, CancellationToken.None);
			Assert.StartsWith("GET /data/wfmsm/api/v1-beta1/5/orgUnits", s.Method + " " + s.Url);
			Assert.Equal("North", reply.Object.data.Single().Description);
		}

		[Fact]
		public async Task EmploymentDataFromPublicApi()
		{
			// The JSON field `EmployeeId` lands on the result's `ID` property.
			using var s = new Loopback("{\"status\":0,\"data\":{\"EmployeeId\":31,\"IsMinor\":true}}");
			var result = await new PELDAVIKEmployeeInfoService(V(PELDAVIKVersion._2022_1)).GetEmploymentDataAsync(s.Client, "12", CancellationToken.None);
			Assert.StartsWith("GET /data/wfmess/api/v1-beta1/myEmploymentDetails", s.Method + " " + s.Url);
			Assert.Equal(31, result.Object.ID);
			Assert.True(result.Object.IsMinor);
		}

		[Fact]
		public async Task ErrorReplyBecomesFailedResult()
		{
			// A 404 whose body holds an `Errors` array yields a failed result. The result takes
			// its `ErrorCode` and `Message` from that entry's `ErrorCode` and `UserMessage`, and
			// its `Object` is left null.
			using var s = new Loopback("{\"Errors\":[{\"ErrorCode\":\"EMP_404\",\"UserMessage\":\"No such employee\"}]}", 404);
			var result = await new PELDAVIKEmployeeInfoService(V(PELDAVIKVersion._2022_1)).GetEmploymentDataAsync(s.Client, "12", CancellationToken.None);
			Assert.False(result.Success);
			Assert.Equal(404, result.Code);
			Assert.Equal("EMP_404", result.ErrorCode);
			Assert.Equal("No such employee", result.Message);
			Assert.Null(result.Object);
		}

		[Fact]
		public async Task VersionReadFromAboutPage()
		{
			// The version is read from the HTML about page, in the `versionInfo` span of the
			// `sitemgr-versions` table, with `text/html` as the content type.
			using var s = new Loopback("<table id='sitemgr-versions'><tr><td>version</td><td><span class='versionInfo'>Release 2019.2.0.1</span></td></tr></table>", 200, "text/html");
			var service = new PELDAVIKVersionService();
			// `Version` is only set by this fetch, so the call must complete before the assertion
			// reads it.
			await service.FetchVersionInformation(s.Client);
			Assert.Equal("GET /about", s.Method + " " + s.Url);
			Assert.Equal(PELDAVIKVersion.V2019R3_HF1, service.Version);
		}

		[Fact]
		public void SignInPageIsReadWhenTheUsersNameHasASemicolon()
		{
			// The user's name holds a semicolon inside a JSON string. Both parsers must read the
			// `_globals` object up to its real end instead of cutting the script at the first
			// semicolon. The one ess entry gives one module.
			const string html = "<script>var _globals = {\"SITEID\":\"5\",\"USER_FULL_NAME\":\"Ann; Bee\",\"APPLICATION_META_DATA\":{\"ess\":[{\"siteId\":\"5\"}]}};\nvar x = 1;</script>";
			var newer = false;
			Assert.Equal("Ann; Bee", PELDAVIKSessionData.FromHTML(html).USER_FULL_NAME);
			Assert.Single(PELDAVIKModule.FromHTML(html, ref newer));
		}

		[Fact]
		public async Task RequestedByMePostsSite()
		{
			using var s = new Loopback("{\"status\":0,\"data\":[{\"SwapID\":8}]}");
			var result = await new SwapShiftApiService(V(PELDAVIKVersion.V2012)).GetRequestedByMe(s.Client, "12");
			Assert.Equal("POST /data/ess/services/SwapShift.asmx/GetRequestedByMe?siteId=12", s.Method + " " + s.Url);
			Assert.True(result.Success);
			Assert.Single(result.Object);
		}

		[Fact]
		public async Task SiteTimecardsFromPublicApi()
		{
			// This reply has no status/data envelope; the service reads its `entities` array.
			using var s = new Loopback("{\"entities\":[{\"employeeId\":9,\"netWorkedHours\":7.5}],\"siteId\":\"5\"}");
			var result = await new TimeAndAttendanceService(V(PELDAVIKVersion.V2020_2)).GetSiteTimecards(s.Client, 5, Day, CancellationToken.None);
			Assert.StartsWith("GET /data/wfmsm/api/v1-beta1/5/timecards/2024-03-5", s.Method + " " + s.Url);
			Assert.Equal(7.5f, result.Object.Single().NetWorkedHours);
		}
	}
}

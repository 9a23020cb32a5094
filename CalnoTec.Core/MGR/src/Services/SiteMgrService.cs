/*
 * Wraps the site manager's server calls for one site. Each query except job names sends a typed
 * request through the Siesta client and passes the reply to ToResult. ToResult builds a Result for
 * the API version and, on success only, replaces its object with a value picked from the message;
 * missing data mostly becomes an empty list or array. Every change goes through Process as one
 * batch of change commands for the site, and Process also fails the result when the server's
 * processing code is not OK. The changes are time-off decisions, punch edits, shift fills, and
 * swap and availability decisions. SiteId is set from outside as text; Site parses it for requests
 * that take a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;
using CalnoTec.Core.MGR.Services.Abstract;

namespace CalnoTec.Core.MGR.Services.Abstract
{
    /// <summary>
    /// The site manager's requests for the module's current site (<see cref="SiteId"/>, set when the module
    /// changes site): team, timecards, time off and its approval, punches and their edits, unfilled shifts
    /// and filling them, employees' availability.
    /// </summary>
    public interface ISiteMgrService
    {
        /// <summary>
        /// Kept as text; requests that want a number read the parsed Site instead.
        /// </summary>
        string SiteId { get; set; }
        Task<Result<List<PELDAVIKEmployeeContactInformation>>> GetTeam();
        /// <summary>The names of the site's jobs by id; none when the server gives none.</summary>
        Task<Dictionary<int, string>> GetJobNames();
        Task<Result<List<PELDAVIKAvailableJobSummary>>> GetEmployeeJobs(int employeeId);
        Task<Result<PELDAVIKSiteTimecard[]>> GetSiteTimecards(DateTime date);
        Task<Result<List<PELDAVIKEmployeeTimecardSummary>>> GetTimecardSummary(DateTime start, DateTime end);
        Task<Result<List<PELDAVIKPunchException>>> GetPunchExceptions(DateTime start, DateTime end);
        Task<Result<PELDAVIKTimeOffRequest[]>> GetTimeOffRequests(DateTime start, DateTime end, bool pendingOnly);
        Task<Result<PELDAVIKDetailedTimeOffRequest>> GetTimeOffRequest(int employeeId, long requestId);
        Task<Result<bool>> ApproveTimeOff(long requestId, string comment);
        Task<Result<bool>> DenyTimeOff(long requestId, string comment);
        Task<Result<bool>> CancelTimeOff(long requestId, string comment);
        Task<Result<PELDAVIKPunchesForSchedule>> GetPunchesForShift(int shiftId);
        Task<Result<bool>> EditPunchedShift(int punchedShiftId, DateTime? start, DateTime? end);
        Task<Result<bool>> AddPunchedShift(int employeeId, int scheduledShiftId, DateTime start, DateTime end);
        Task<Result<List<PELDAVIKAvailableUnfilledShift>>> GetUnfilledShifts(DateTime weekDay);
        Task<Result<bool>> FillShift(int shiftId, int employeeId);
        Task<Result<List<PELDAVIKEmployeeScheduleRequirementSummary>>> GetEmployeeAvailability(int employeeId);
        Task<Result<PELDAVIKEmployeeScheduleRequirementDetails>> GetEmployeeAvailabilityDetail(int availabilityId);
        Task<Result<PELDAVIKEmployeeProfileData>> GetEmployeeProfile(int employeeId);
        Task<Result<List<CalnoTec.Core.DM.Services.API.DMStoreKPIDto>>> GetKPIs(DateTime weekStart);
        Task<Result<WFM.Core.PELDAVIKApprovalRequestsBody>> GetApprovals(bool history);
        Task<Result<bool>> DecideSwap(int swapId, int swappeeShiftId, bool approve);
        Task<Result<bool>> DecideAvailability(long requestId, bool approve, string comment);
    }
}

namespace CalnoTec.Core.MGR.ServicesImplementation
{
    [ConsortiumService]
    public class SiteMgrService : ISiteMgrService
    {
        private readonly ISiestaClient _client;
        /// <summary>
        /// Supplies the API version ToResult passes when it builds a result.
        /// </summary>
        private readonly IJDAVersionService _version;
        /// <summary>
        /// Used only to fetch the site's jobs for GetJobNames.
        /// </summary>
        private readonly IBusinessUnitService _businessUnit;

        public string SiteId { get; set; }

        /// <summary>
        /// A SiteId that is null or not a whole number, such as "12a", gives 0.
        /// </summary>
        private int Site => int.TryParse(SiteId, out int id) ? id : 0;

        public SiteMgrService(ISiestaClient client, IJDAVersionService version, IBusinessUnitService businessUnit)
        {
            _client = client;
            _version = version;
            _businessUnit = businessUnit;
        }

        /// <summary>The reply as a result, its object picked from the message when the server said success.</summary>
        private Result<T> ToResult<T, R>(RestReply<R> reply, Func<R, T> pick) where R : PELDAVIKMessageBase, new()
        {
            // pick runs only on success, so the empty-collection fallbacks in the callers' pick
            // functions never apply to a failed reply; a failed result keeps what
            // ConstructResultObject built.
            var result = reply.ConstructResultObject<T, R>(_version.Version);
            if (result.Success)
            {
                result.Object = pick(reply.Object);
            }
            return result;
        }

        public async Task<Result<List<PELDAVIKEmployeeContactInformation>>> GetTeam()
        {
            // Sends the text SiteId and today's date as the moment the contact data applies to.
            var reply = await _client.Post<EmployeeContactInfoResponse>(new EmployeeContactInfoRequest { siteID = SiteId, effectiveTimestamp = DateTime.Today });
            // A missing data array becomes an empty list.
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKEmployeeContactInformation>());
        }

        public async Task<Dictionary<int, string>> GetJobNames() =>
            (await _businessUnit.GetJobs(_client, Site, System.Threading.CancellationToken.None))?.ToDictionary(j => j.JobID, j => j.JobName) ?? new Dictionary<int, string>();

        public async Task<Result<List<PELDAVIKAvailableJobSummary>>> GetEmployeeJobs(int employeeId)
        {
            // Asks for the jobs the employee can work as of today.
            var reply = await _client.Post<EmployeeAllJobsEmployeeCanWorkResponse>(new EmployeeAllJobsEmployeeCanWorkRequest { siteId = Site, employeeID = employeeId, searchDate = DateTime.Today });
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKAvailableJobSummary>());
        }

        public async Task<Result<PELDAVIKSiteTimecard[]>> GetSiteTimecards(DateTime date)
        {
            // The time of day is dropped, so the server gets the whole day.
            var reply = await _client.Post<GetSiteTimecardsResponse>(new GetSiteTimecardsRequest { siteID = Site, date = date.Date });
            return ToResult(reply, r => r.data?.Data ?? new PELDAVIKSiteTimecard[0]);
        }

        public async Task<Result<List<PELDAVIKEmployeeTimecardSummary>>> GetTimecardSummary(DateTime start, DateTime end)
        {
            var reply = await _client.Post<GetTimecardSummaryResponse>(new GetTimecardSummaryRequest { buID = SiteId, startDate = start, endDate = end });
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKEmployeeTimecardSummary>());
        }

        public async Task<Result<List<PELDAVIKPunchException>>> GetPunchExceptions(DateTime start, DateTime end)
        {
            var reply = await _client.Post<PayPeriodPunchExceptionsResponse>(new PayPeriodPunchExceptionsRequest { siteID = Site, startDate = start, endDate = end });
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKPunchException>());
        }

        public async Task<Result<PELDAVIKTimeOffRequest[]>> GetTimeOffRequests(DateTime start, DateTime end, bool pendingOnly)
        {
            // pendingOnly true asks only for requested time off; false adds approved, denied and
            // canceled requests.
            var reply = await _client.Post<ListTimeOffResponse>(new ListTimeOffRequest
            {
                buid = Site, startTime = start, endTime = end, includeRequested = true,
                includeApproved = !pendingOnly, includeDenied = !pendingOnly, includeCanceled = !pendingOnly
            });
            return ToResult(reply, r => r.data?.Requests ?? new PELDAVIKTimeOffRequest[0]);
        }

        public async Task<Result<PELDAVIKDetailedTimeOffRequest>> GetTimeOffRequest(int employeeId, long requestId)
        {
            var reply = await _client.Post<TimeOffResponse>(new TimeOffRequest { siteID = Site, employeeId = employeeId, timeOffRequestID = requestId });
            // Takes the first detailed request; on success, missing or empty data gives a null
            // object.
            return ToResult(reply, r => r.data?.FirstOrDefault());
        }

        /// <summary>The site's KPIs of the week from weekStart, a day each, as the district reports read a store's.</summary>
        public async Task<Result<List<CalnoTec.Core.DM.Services.API.DMStoreKPIDto>>> GetKPIs(DateTime weekStart)
        {
            // weekStart is written as year-month-day with the invariant culture, so the device's
            // culture and calendar do not change the text.
            var reply = await _client.Get<CalnoTec.Core.DM.Services.API.DMKPIReply>(new CalnoTec.Core.DM.Services.API.DMKPIRequest { siteId = SiteId, weekStart = weekStart.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) });
            return ToResult(reply, r => r.data ?? new List<CalnoTec.Core.DM.Services.API.DMStoreKPIDto>());
        }

        /// <summary>
        /// Each time-off decision is a single command for the parsed site, sent through Process.
        /// </summary>
        public Task<Result<bool>> ApproveTimeOff(long requestId, string comment) =>
            Process(new PELDAVIKApproveTimeOffRequestCommand { TimeOffRequestID = requestId, Comment = comment, SiteID = Site });

        public Task<Result<bool>> DenyTimeOff(long requestId, string comment) =>
            Process(new PELDAVIKDenyTimeOffRequestCommand { TimeOffRequestID = requestId, Comment = comment, SiteID = Site });

        public Task<Result<bool>> CancelTimeOff(long requestId, string comment) =>
            Process(new PELDAVIKCancelTimeOffRequestCommand { TimeOffRequestID = requestId, Comment = comment, SiteID = Site });

        public async Task<Result<PELDAVIKPunchesForSchedule>> GetPunchesForShift(int shiftId)
        {
            var reply = await _client.Post<PunchesForShiftResponse>(new PunchesForShiftRequest { siteID = Site, shiftID = shiftId });
            // data passes through unchanged and may be null on success.
            return ToResult(reply, r => r.data);
        }

        public Task<Result<bool>> EditPunchedShift(int punchedShiftId, DateTime? start, DateTime? end)
        {
            // Only the given times become commands; a start alone changes only the start, and with
            // both null an empty batch is sent.
            var commands = new List<PELDAVIKBaseChangeCommand>();
            if (start.HasValue)
                commands.Add(new PELDAVIKModifyPunchedShiftStart { PunchedShiftID = punchedShiftId, Start = start });
            if (end.HasValue)
                commands.Add(new PELDAVIKModifyPunchedShiftEnd { PunchedShiftID = punchedShiftId, End = end });
            return Process(commands.ToArray());
        }

        /// <summary>The employee's punched shift from start to end, for their scheduled shift.</summary>
        public Task<Result<bool>> AddPunchedShift(int employeeId, int scheduledShiftId, DateTime start, DateTime end) =>
            Process(new PELDAVIKAddPunchedShift { SiteID = SiteId, EmployeeID = employeeId, ScheduledShiftID = scheduledShiftId, Start = start }, new PELDAVIKAddPunchedShiftEnd { End = end });

        public async Task<Result<List<PELDAVIKAvailableUnfilledShift>>> GetUnfilledShifts(DateTime weekDay)
        {
            // The day goes to the server as text in "yyyy-MM-dd" form.
            var reply = await _client.Get<GetAvailableUnfilledShiftsResponse>(new GetAvailableUnfilledShiftsRequest { siteId = SiteId, selectedWeekDay = weekDay.ToString("yyyy-MM-dd") });
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKAvailableUnfilledShift>());
        }

        /// <summary>
        /// A generic change command whose type is named by __TYPE; it assigns the shift to the
        /// employee for the parsed site.
        /// </summary>
        public Task<Result<bool>> FillShift(int shiftId, int employeeId) =>
            Process(new PELDAVIKChangeCommand { __TYPE = "SiteManager.Commands.Scheduling.AssignShift", SiteID = Site, ShiftID = shiftId, EmployeeToID = employeeId });

        public async Task<Result<List<PELDAVIKEmployeeScheduleRequirementSummary>>> GetEmployeeAvailability(int employeeId)
        {
            var reply = await _client.Post<EmployeeAvailabilityResponse>(new EmployeeAvailabilityRequest { siteId = Site, employeeID = employeeId });
            return ToResult(reply, r => r.data?.ToList() ?? new List<PELDAVIKEmployeeScheduleRequirementSummary>());
        }

        public async Task<Result<PELDAVIKEmployeeScheduleRequirementDetails>> GetEmployeeAvailabilityDetail(int availabilityId)
        {
            var reply = await _client.Post<EmployeeAvailabilityDetailResponse>(new EmployeeAvailabilityDetailRequest { siteId = Site, availabilityID = availabilityId });
            return ToResult(reply, r => r.data);
        }

        public async Task<Result<PELDAVIKEmployeeProfileData>> GetEmployeeProfile(int employeeId)
        {
            var reply = await _client.Post<EmployeeProfileDataResponse>(new EmployeeProfileDataRequest { empID = employeeId, siteID = Site, lookupTimestamp = DateTime.Today });
            return ToResult(reply, r => r.data?.FirstOrDefault());
        }

        /// <summary>The swaps and availability requests waiting on the manager, or with history those decided in the last month.</summary>
        public async Task<Result<WFM.Core.PELDAVIKApprovalRequestsBody>> GetApprovals(bool history)
        {
            // With history, asks for decisions from one month before today onward; otherwise only
            // the requests still open.
            if (history)
            {
                var decided = await _client.Get<WFM.Core.GetApprovalsHistoryResponse>(new WFM.Core.GetApprovalsHistoryRequest { siteId = SiteId, start = DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") });
                // The history message's data is cast to the same body type the open requests use.
                return ToResult(decided, r => (WFM.Core.PELDAVIKApprovalRequestsBody)r.data);
            }
            var reply = await _client.Get<WFM.Core.GetAllApprovalsResponse>(new WFM.Core.GetAllApprovalsRequest { siteId = SiteId });
            return ToResult(reply, r => r.data);
        }

        public Task<Result<bool>> DecideSwap(int swapId, int swappeeShiftId, bool approve) =>
            Process(new PELDAVIKApproveOrDenyShiftSwapRequestCommand { SwapID = swapId, SwappeeShiftID = swappeeShiftId, isApprove = approve });

        /// <summary>
        /// approve picks the approve command, otherwise the deny command; both carry the comment.
        /// </summary>
        public Task<Result<bool>> DecideAvailability(long requestId, bool approve, string comment) => approve
            ? Process(new PELDAVIKApproveAvailabilityRequestCommand { AvailabilityRequestID = requestId, Comment = comment })
            : Process(new PELDAVIKDenyAvailabilityRequestCommand { AvailabilityRequestID = requestId, Comment = comment });

        /// <summary>Sends change commands; a reply whose processing result is not OK fails with the server's message.</summary>
        private async Task<Result<bool>> Process(params PELDAVIKBaseChangeCommand[] commands)
        {
            // All commands go in one request for the parsed site, in the order given.
            var reply = await _client.Post<ProcessChangeCommandsReply>(new ProcessChangeCommandsForSiteRequest { siteId = Site, jsChangeCommands = commands });
            // The object is true only when data is present and its code is OK; missing data counts
            // as false.
            var result = ToResult(reply, r => r.data?.ResultCode == PELDAVIKProcessingResult.Codes.OK);
            // A reply that arrived but was not processed OK becomes a failure. A code other than
            // OK sets Success false and copies the server's error text into Message, which is null
            // when data is missing.
            if (result.Success && !result.Object)
            {
                result.Success = false;
                result.Message = reply.Object.data?.ErrorMessage;
            }
            return result;
        }
    }
}

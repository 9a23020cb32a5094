/*
 * Fetches the employee's timecard for a date and works out the start of the current work week,
 * choosing endpoints by detected server version. Version 10 and later use a public GET by calendar
 * date, versions above 2012 use a private GET by date and site, and older versions use a 2012
 * POST. GetStartOfWeek always asks about the machine's current date. It returns DateTime.MinValue
 * when a reply is missing or unsuccessful, so callers must read that value as an unknown week
 * start.
 */
using static PELDAVIK.WFM.API.PELDAVIKModule;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Public.Employee;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared;
using PELDAVIK.WFM.API.Shared.Employee;
using Siesta;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Employee
{
    public class MyTimecardsService : IMyTimecardsService
    {
        private readonly IJDAVersionService _peldavikVersionService;

        public MyTimecardsService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// The site id is sent only on the private path. Both branches return the client's task
        /// without awaiting it.
        /// </summary>
        public Task<RestReply<MyTimecardResponse>> CreateTimecardRequest(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                var request = new Public.Employee.MyTimecardRequest
                {
                    calendarDate = forDate.ToString("yyyy-MM-d"),
                };

                return client.Get<MyTimecardResponse>(request, token);
            }

            var requestPrivate = new Private.Employee.MyTimecardRequest
            {
                id = forDate.ToString("yyyy-MM-d"),
                siteId = nativeSiteId,
            };

            return client.Get<MyTimecardResponse>(requestPrivate, token);
        }

        /// <summary>
        /// Posts the custom 2012 timecard request without checking the server version, so the
        /// caller decides when this endpoint applies.
        /// </summary>
        public Task<RestReply<MyTimecardCustom2012Response>> CreateTimecardRequest2012(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token)
        {
            var request = new MyTimecardCustom2012Request();
            request.id = forDate.ToString("yyyy-MM-d");
            request.siteId = nativeSiteId;

            return client.Post<MyTimecardCustom2012Response>(request, token);
        }

        /// <summary>
        /// Version checks run newest first. Because the middle test is a strict greater-than, a
        /// server at exactly version 2012 falls through to the 2012 branch.
        /// </summary>
        public async Task<DateTime> GetStartOfWeek(ISiestaClient client, Site site)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                return await this.GetStartOfWeekPublic(client);
            }

            if (_peldavikVersionService.Version > PELDAVIKVersion.Version_2012)
            {
                return await GetStartOfWeekPrivate(client, site);
            }

            return await GetStartOfWeekPrivate2012(client, site);
        }

        private async Task<DateTime> GetStartOfWeekPrivate2012(ISiestaClient client, Site site)
        {
            var reqTimecard = new MyTimecardCustom2012Request();
            // Uses the local machine's date rather than a caller-supplied one, so the week found
            // is the one containing today on this server's clock.
            reqTimecard.id = DateTime.Now.Date.ToString("yyyy-MM-d");
            reqTimecard.siteId = site.nativeId;
            RestReply<MyTimecardCustom2012Response> timecardReply = await client.Post<MyTimecardCustom2012Response>(reqTimecard);

            if (timecardReply == null || timecardReply.Object == null || !timecardReply.Success)
            {
                return DateTime.MinValue;
            }

            // Only the first timecard entry is read. An empty list gives null, and a MinValue week
            // start also counts as missing; in both cases the schedule is tried next.
            var weekStartDate = timecardReply.Object.data.FirstOrDefault()?.WeekStarting;
            if (weekStartDate != null && weekStartDate != DateTime.MinValue)
            {
                return (DateTime)weekStartDate;
            }

            // Fallback when the timecard has no usable week start: the 2012 schedule is requested
            // for the same day.
            var reqSchedule = new MySchedule2012Request();
            reqSchedule.weekStart = DateTime.Now.Date.ToString("yyyy-MM-d");
            reqSchedule.siteId = site.nativeId;
            RestReply<Private.Employee.MySchedule2012Response> scheduleReply = await client.Post<Private.Employee.MySchedule2012Response>(reqSchedule);

            if (scheduleReply == null || scheduleReply.Object == null || !scheduleReply.Success)
            {
                return DateTime.MinValue;
            }

            var scheduleWeekStartDate = scheduleReply.Object.data.FirstOrDefault()?.WeekStarting;
            // A MinValue week start from the schedule passes through as is, since it already
            // equals the unknown result.
            return scheduleWeekStartDate != null ? (DateTime)scheduleWeekStartDate : DateTime.MinValue;
        }

        private async Task<DateTime> GetStartOfWeekPrivate(ISiestaClient client, Site site)
        {
            var request = new Private.Employee.MyTimecardRequest();
            request.id = DateTime.Now.Date.ToString("yyyy-MM-d");
            request.siteId = site.nativeId;
            RestReply<MyTimecardResponse> reply = await client.Get<MyTimecardResponse>(request);

            if (reply == null || reply.Object == null || !reply.Success)
            {
                return DateTime.MinValue;
            }

            // Here data is a single object rather than a list, so its week start is returned
            // directly, without the first-entry step the 2012 path uses.
            return reply.Object.data.WeekStarting;
        }

        private async Task<DateTime> GetStartOfWeekPublic(ISiestaClient client)
        {
            // The public timecard request carries only the calendar date; the site is not sent.
            var request = new Public.Employee.MyTimecardRequest();
            request.calendarDate = DateTime.Now.Date.ToString("yyyy-MM-d");
            RestReply<MyTimecardResponse> reply = await client.Get<MyTimecardResponse>(request);

            if (reply == null || reply.Object == null || !reply.Success)
            {
                return DateTime.MinValue;
            }

            return reply.Object.data.WeekStarting;
        }
    }
}

/*
 * Builds the employee's schedule days for a date range by requesting the schedule one week at a
 * time for the current ESS site. For each week it also fetches that week's timecard and pairs each
 * schedule day with the timecard day of the same business date. When shift swapping is enabled,
 * the swaps the user requested and those awaiting their approval are fetched once up front and
 * handed to every day. The days are gathered in date order and delivered through the callback as
 * one current result; if a week fails, that week's failure is delivered instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Employee;
using Siesta;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The employee's schedule days from startDate up to endDate (a week more with extraWeek), one
    /// week request at a time, with the week's timecard on its days and the open shift swaps marked on their shifts.
    /// </summary>
    [ConsortiumService]
    public class EmployeeScheduleService : IEmployeeScheduleService
    {
        private readonly ISiestaClient _client;
        private readonly IMyScheduleService _schedule;
        private readonly IJDAVersionService _version;
        private readonly ISwapShiftService _swaps;
        private readonly IESSConfigurationService _essConfig;
        private readonly IStringService _localiser;
        private readonly ITimeFormatService _timeFormat;
        private readonly PELDAVIKSessionService _session;
        private readonly IMyTimecardsService _timecards;

        public EmployeeScheduleService(ISiestaClient client, IMyScheduleService schedule, IJDAVersionService version, ISwapShiftService swaps, IESSConfigurationService essConfig,
                                       IStringService localiser, ITimeFormatService timeFormat, PELDAVIKSessionService session, IMyTimecardsService timecards)
        {
            _client = client;
            _schedule = schedule;
            _version = version;
            _swaps = swaps;
            _essConfig = essConfig;
            _localiser = localiser;
            _timeFormat = timeFormat;
            _session = session;
            _timecards = timecards;
        }

        /// <summary>
        /// Returns the task of GetShiftsBetweenAsync, so callers can await the load.
        /// </summary>
        public Task GetShiftsBetween(DateTime startDate, DateTime endDate, Action<Result<IEnumerable<BaseScheduleDay>>, CacheType> callback, bool extraWeek, CancellationToken token)
            => GetShiftsBetweenAsync(startDate, endDate, callback, extraWeek, token);

        public async Task GetShiftsBetweenAsync(DateTime startDate, DateTime endDate, Action<Result<IEnumerable<BaseScheduleDay>>, CacheType> callback, bool extraWeek, CancellationToken token)
        {
            var siteId = _session.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;
            // A site id that is not a number leaves siteNumber at 0 and does not fail.
            int.TryParse(siteId, out var siteNumber);
            // Exclusive end of the range. Example: endDate 10 Jan with extraWeek gives last 17
            // Jan, so days up to 16 Jan are kept.
            var last = extraWeek ? endDate.Date.AddDays(7) : endDate.Date;
            List<SwapShiftRequest> mine = null, other = null;
            if (_essConfig.ShiftSwapEnabled)
            {
                mine = (await _swaps.GetRequestedByMe()).Object;
                other = (await _swaps.GetPendingApprovalRequests()).Object;
            }

            var days = new SortedDictionary<DateTime, BaseScheduleDay>();
            Result<PELDAVIKEmployeeSchedule> result = null;
            // The result == null test makes at least one week be requested even when startDate is
            // on or after last. Example: 1 Jan to last 15 Jan requests the weeks from 1 and 8 Jan,
            // then stops because 15 Jan is not before 15 Jan.
            for (var week = startDate.Date; week < last || result == null; week = week.AddDays(7))
            {
                var reply = await _schedule.CreateScheduleRequest(_client, siteId, week, _essConfig.UseCustomESSScheduleEndpoints, token);
                result = reply.ConstructResultObject<PELDAVIKEmployeeSchedule, MyScheduleResponse>(_version.Version);
                result.Object = reply.Object?.data;
                // A failed week ends the whole load: the callback gets that failure and the days
                // already gathered are dropped.
                if (!result.Success)
                {
                    callback(new Result<IEnumerable<BaseScheduleDay>>(result), CacheType.Current);
                    return;
                }
                // A failed or empty timecard reply gives null here, and that week's days are then
                // built without a timecard.
                var timecard = (await _timecards.CreateTimecardRequest(_client, siteId, week, token)).Object?.data;
                // Only days inside the range are kept, since a week's reply can reach before
                // startDate or past last.
                foreach (var day in result.Object?.Days?.Where(d => d.BusinessDate.Date >= startDate.Date && d.BusinessDate.Date < last) ?? Enumerable.Empty<PELDAVIKEmployeeScheduleDay>())
                {
                    var card = timecard?.Days?.FirstOrDefault(t => t.BusinessDate.Date == day.BusinessDate.Date);
                    // Keyed by date, so a date returned twice keeps the later copy, and the
                    // SortedDictionary hands the days out in date order.
                    days[day.BusinessDate.Date] = new EmployeeScheduleDay(siteNumber, day, card == null ? null : new PELDAVIKEmployeeTimecardDay(card), mine, other, _localiser, _timeFormat, _essConfig);
                }
            }
            // The status of the delivered result is that of the last week requested.
            callback(new Result<IEnumerable<BaseScheduleDay>>(result) { Object = days.Values.ToList() }, CacheType.Current);
        }
    }
}

/*
 * Fetches the timecards for one site on one date, choosing between two remote request shapes by
 * the version the injected version service reports. GetSiteTimecards is the only public entry;
 * each path sends its request through the caller's Siesta client, turns the response into a Result
 * with ConstructResultObject, and sets the Result's object only on success.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Public.TimeAndAttendance.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIKTimeAndAttendance = PELDAVIK.WFM.API.Public.TimeAndAttendance;

namespace PELDAVIK.WFM.API.Services.TimeAndAttendance
{
    public class TimeAndAttendanceService : ITimeAndAttendanceService
    {
        /// <summary>
        /// Its Version is read on each call, both to choose the path and to build the Result.
        /// </summary>
        private IJDAVersionService m_peldavikVersionService;

        public TimeAndAttendanceService(IJDAVersionService peldavikVersionService)
        {
            m_peldavikVersionService = peldavikVersionService;
        }

        public async Task<Result<IEnumerable<PELDAVIKSiteTimecard>>> GetSiteTimecards(ISiestaClient client, int siteId, DateTime forDate, CancellationToken ct)
        {
            // Versions at or above V2020_2 use the GET request; any older version falls back to
            // the POST request.
            if (m_peldavikVersionService.Version >= PELDAVIKVersions.V2020_2) return await GetSiteTimecards_Public(client, siteId, forDate, ct);

            return await GetSiteTimecards_Private(client, siteId, forDate, ct);
        }

        private async Task<Result<IEnumerable<PELDAVIKSiteTimecard>>> GetSiteTimecards_Public(ISiestaClient client, int siteId, DateTime forDate, CancellationToken ct)
        {
            // The date is sent as text, and "yyyy-MM-d" gives the day no leading zero, so 5 March
            // 2024 becomes "2024-03-5".
            var response = await client.Get<PELDAVIKTimeAndAttendance.GetSiteTimecardsResponse>(new PELDAVIKTimeAndAttendance.GetSiteTimecardsRequest { siteID = siteId, dateFormatted = forDate.ToString("yyyy-MM-d") }, ct);
            // Cancellation yields null rather than a failed Result, so callers must check for null
            // before reading Success.
            if (ct.IsCancellationRequested) return null;
            var result = response.ConstructResultObject<IEnumerable<PELDAVIKSiteTimecard>, PELDAVIKTimeAndAttendance.GetSiteTimecardsResponse>(m_peldavikVersionService.Version);
            if (result.Success)
            {
                // The public response is mapped through ToCommonModel so that both paths return
                // the same PELDAVIKSiteTimecard shape; a missing body at any level becomes an
                // empty array instead of null.
                result.Object = response?.Object?.data?.Data?.ToCommonModel() ?? new PELDAVIKSiteTimecard[] { };
            }

            return result;
        }

        private async Task<Result<IEnumerable<PELDAVIKSiteTimecard>>> GetSiteTimecards_Private(ISiestaClient client, int siteId, DateTime forDate, CancellationToken ct)
        {
            // This request carries the DateTime value itself rather than a formatted string.
            var response = await client.Post<GetSiteTimecardsResponse>(new GetSiteTimecardsRequest { siteID = siteId, date = forDate }, ct);
            if (ct.IsCancellationRequested) return null;
            var result = response.ConstructResultObject<IEnumerable<PELDAVIKSiteTimecard>, GetSiteTimecardsResponse>(m_peldavikVersionService.Version);
            if (result.Success)
            {
                // The internal response already holds PELDAVIKSiteTimecard items, so no mapping is
                // needed; a missing body still becomes an empty array.
                result.Object = response?.Object?.data?.Data ?? new PELDAVIKSiteTimecard[] { };
            }

            // On failure the Result is returned as ConstructResultObject built it, with no object
            // assigned here.
            return result;
        }
    }
}

/*
 * Fetches an employee's timecard pay summary for a date through a Siesta client, picking the
 * request shape and reply type from the version reported by the injected version service. V10 and
 * later use the public API request keyed by business date. From V5 up to V10 the reply is read as
 * a bare list, and older versions unwrap a data field. Each path returns the same Result of group
 * entries.
 */
using PELDAVIK.WFM.API.Employee.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.MyTimercard;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Public.Employee;

namespace PELDAVIK.WFM.API.Employee
{
    public class PELDAVIKEmployeePaySummaryService : IJDAEmployeePaySummaryService
    {
        private readonly IJDAVersionService _peldavikVersionService;

        public PELDAVIKEmployeePaySummaryService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// siteId is sent only below V10, and noDataError is used only when an older-version reply
        /// succeeds without data.
        /// </summary>
        public async Task<Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>> GetMyTimecardPaySummaryAsync(
            ISiestaClient client,
            string siteId, DateTime startDate,
            string noDataError,
            CancellationToken cancellationToken)
        {
            // This check comes first, so versions at or above V10 never reach the V5 branch.
            if (_peldavikVersionService.Version >= PELDAVIKEmployeeVersion.V10)
            {
                // The day is not zero-padded in this format, so the fifth of a month is sent as 5
                // rather than 05.
                var reply = await client.Get<MyTimecardPaySummaryResponse>(
                    new MyTimecardPaySummaryPublicApiRequest()
                    {
                        businessDate = startDate.ToString("yyyy-MM-d"),
                    }, cancellationToken);

                // A failed or empty reply is passed through unchanged here, with Object null when
                // no data came back.
                return new Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>()
                {
                    Object = reply.Object?.data?.ToList(),
                    Code = reply.Code,
                    Message = reply.Message,
                    Success = reply.Success,
                };
            }

            var request = new MyTimecardPaySummaryRequest()
            {
                siteId = siteId
            };
            // Only the date part is kept, so the string always ends in T00:00:00 and carries no
            // offset.
            request.searchDate = DateTime.SpecifyKind(startDate.Date, DateTimeKind.Unspecified).ToString("yyyy-MM-ddTHH:mm:ss");

            if (_peldavikVersionService.Version >= PELDAVIKEmployeeVersion.V5)
            {
                var reply = await client.Get<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>(request, cancellationToken);

                // A successful reply with no list becomes a failure with code -100 and the
                // caller's noDataError, while a failed reply keeps the server's code and message.
                if (!reply.Success || reply.Object == null)
                    return new Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>()
                    {
                        Success = false,
                        Code = reply.Success ? -100 : reply.Code,
                        Message = reply.Success ? noDataError : reply.Message,
                        ErrorSource = "PELDAVIK"
                    };

                return new Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>()
                {
                    Object = reply.Object,
                    Code = reply.Code,
                    Message = reply.Message,
                    Success = reply.Success,
                };
            }

            else
            {
                // A null data field counts as no data, the same as a null Object.
                var reply = await client.Get<MyTimecardPaySummaryResponse>(request, cancellationToken);

                if (!reply.Success || reply.Object == null || reply.Object.data == null)
                    return new Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>()
                    {
                        Success = false,
                        Code = reply.Success ? -100 : reply.Code,
                        Message = reply.Success ? noDataError : reply.Message,
                        ErrorSource = "PELDAVIK"
                    };

                return new Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>()
                {
                    Object = reply.Object.data.ToList(),
                    Code = reply.Code,
                    Message = reply.Message,
                    Success = reply.Success,
                };
            }
        }
    }
}

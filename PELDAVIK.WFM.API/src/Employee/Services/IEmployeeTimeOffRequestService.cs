/*
 * Declares the time-off operations for a site: reading accrual balances and types, listing or
 * fetching requests, and raising or cancelling a request. Each operation wraps its outcome in a
 * Result.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.Models;
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Employee.Services
{
    public interface IEmployeeTimeOffRequestService
    {
        Task<Result<HolidayAccrual>> GetAccrual(ISiestaClient client, string nativeSiteId);

        /// <summary>
        /// Takes separate counts for the following and the preceding months.
        /// </summary>
        Task<Result<List<PELDAVIKHolidayRequest>>> GetTimeOffRequests(ISiestaClient client, string nativeSiteId, int nextMonthsToDisplay, int previousMonthsToDisplay);
        Task<Result<PELDAVIKHolidayRequest>> GetTimeOffRequest(ISiestaClient client, string nativeSiteId, long requestId);

        Task<Result<List<AdjustmentType>>> GetAccrualTypes(ISiestaClient client, string nativeSiteId);

        Task<Result<bool>> RaiseHolidayRequest(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeId, string commentText);

        /// <summary>
        /// Cancelling needs the request's id, dates, type and last modified timestamp.
        /// PELDAVIKHolidayRequest carries these as ID, StartDate, EndDate, PayAdjustmentID and
        /// LastModifiedTimestamp.
        /// </summary>
        Task<Result<bool>> CancelHolidayRequest(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeID, long torID, DateTime lastModifiedTimestamp);
    }
}

/*
 * Wraps the time-off request service for the current ESS site, passing the shared client and the
 * site id read from the session on each call. Accruals, accrual types, cancellations and new
 * requests are forwarded unchanged. The two request queries turn the returned API records into
 * HolidayRequest models, and the wrapped result keeps the original result's success, code and
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.Employee.Services;
using PELDAVIK.WFM.API.Models;
using Siesta;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The employee's own time off at the ESS module's current site, through the time-off request service.
    /// </summary>
    [ConsortiumService]
    public class EmployeeHolidayRequestService : IEmployeeHolidayRequestService
    {
        private readonly ISiestaClient _client;
        private readonly IEmployeeTimeOffRequestService _timeOffService;
        private readonly IESSConfigurationService _essConfig;
        private readonly PELDAVIKSessionService _session;

        public EmployeeHolidayRequestService(ISiestaClient client, IEmployeeTimeOffRequestService timeOffService, IESSConfigurationService essConfig, PELDAVIKSessionService session)
        {
            _client = client;
            _timeOffService = timeOffService;
            _essConfig = essConfig;
            _session = session;
        }

        /// <summary>
        /// Read on each call, so requests follow whichever site the ESS module has at that moment;
        /// null when there is no module or current site.
        /// </summary>
        private string SiteId => _session.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;

        public Task<Result<HolidayAccrual>> GetAccrual() => _timeOffService.GetAccrual(_client, SiteId);

        public async Task<Result<List<HolidayRequest>>> GetTimeOffRequests()
        {
            // How far ahead and back requests are fetched is set by the ESS configuration's future
            // and past month counts.
            var result = await _timeOffService.GetTimeOffRequests(_client, SiteId, _essConfig.ShowHolidayFutureMonths, _essConfig.ShowHolidayPastMonths);
            // The new result is built from the API result so its status carries over; a null list
            // stays null and does not become an empty list.
            return new Result<List<HolidayRequest>>(result) { Object = result.Object?.Select(x => new HolidayRequest(x)).ToList() };
        }

        /// <summary>
        /// employeeID is not sent; the request is looked up by its id and the current site alone.
        /// </summary>
        public async Task<Result<HolidayRequest>> GetTimeOffRequest(long id, int employeeID)
        {
            var result = await _timeOffService.GetTimeOffRequest(_client, SiteId, id);
            // A reply with no record gives a null Object instead of a HolidayRequest built from
            // null.
            return new Result<HolidayRequest>(result) { Object = result.Object == null ? null : new HolidayRequest(result.Object) };
        }

        public Task<Result<bool>> CancelHolidayRequest(DateTime fromDate, DateTime toDate, int typeID, long torID, DateTime lastModifiedTimestamp)
            => _timeOffService.CancelHolidayRequest(_client, SiteId, fromDate, toDate, typeID, torID, lastModifiedTimestamp);

        public Task<Result<List<AdjustmentType>>> GetAccrualTypes() => _timeOffService.GetAccrualTypes(_client, SiteId);

        public Task<Result<bool>> RaiseHolidayRequest(DateTime fromDate, DateTime toDate, int typeId, string comment)
            => _timeOffService.RaiseHolidayRequest(_client, SiteId, fromDate, toDate, typeId, comment);
    }
}

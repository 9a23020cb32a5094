/*
 * Fetches the signed-in employee's details and availability for the ESS module's current site and
 * keeps the latest successful employee info in memory. GetEmployeeInfoAsync stores what it fetches
 * in CurrentEmployeeInfo, whose setter raises CurrentEmployeeInfoChanged so that listeners learn
 * of each new value. The availability calls post request messages through the Siesta client and
 * build a typed result for the API version. They then map the reply's raw data into this app's
 * availability models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Consortium.Client.Core;
using Newtonsoft.Json;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;
using CalnoTec.Core.ESS.Models.Availability;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The signed-in employee's details and availability at the ESS module's current site.
    /// </summary>
    [ConsortiumService]
    public class EmployeeInfoService : IEmployeeInfoService
    {
        private readonly ISiestaClient _client;
        private readonly IJDAEmployeeInfoService _employeeInfo;
        private readonly IJDAVersionService _version;
        private readonly PELDAVIKSessionService _session;
        /// <summary>
        /// Backing field of CurrentEmployeeInfo; null until a fetch succeeds or a caller assigns
        /// it.
        /// </summary>
        private PELDAVIKEmployeeInfoByHomeSite _current;

        public EmployeeInfoService(ISiestaClient client, IJDAEmployeeInfoService employeeInfo, IJDAVersionService version, PELDAVIKSessionService session)
        {
            _client = client;
            _employeeInfo = employeeInfo;
            _version = version;
            _session = session;
        }

        private string SiteId => _session.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;

        public event EventHandler CurrentEmployeeInfoChanged;

        public PELDAVIKEmployeeInfoByHomeSite CurrentEmployeeInfo
        {
            get => _current;
            // The event fires on every assignment, including when the same object or null is set
            // again.
            set
            {
                _current = value;
                CurrentEmployeeInfoChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync(CancellationToken? cancellationToken = null)
        {
            var result = await _employeeInfo.GetEmployeeInfoAsync(_client, SiteId, cancellationToken ?? CancellationToken.None);
            // A failed or empty reply leaves the cached info as it was, so listeners are never
            // told of a null from here; the raw result is returned either way.
            if (result.Success && result.Object != null)
            {
                CurrentEmployeeInfo = result.Object;
            }
            return result;
        }

        /// <summary>
        /// Uses today's date when the caller gives none.
        /// </summary>
        public Task<Result<EmployeeAvailabilityRequestModel>> GetMyAvailabilityInformation() => GetMyAvailabilityInformation(DateTime.Today);

        /// <summary>
        /// The server answers with the availability in force; the caller places startDate in its rotation.
        /// </summary>
        public async Task<Result<EmployeeAvailabilityRequestModel>> GetMyAvailabilityInformation(DateTime startDate)
        {
            var reply = _client.Post<MyAvailabilityResponse>(new MyAvailabilityRequest { siteId = SiteId });
            // The reply is awaited first so that ConstructResultObject and reply.Result below read
            // a finished reply.
            await reply;
            // Only the status fields of this typed result are used; its payload is replaced by the
            // app model built from the raw data.
            var result = reply.ConstructResultObject<PELDAVIKEmployeeAvailabilityRequestInfo, MyAvailabilityResponse>(_version.Version);
            var data = reply.Result.Object?.data;
            return new Result<EmployeeAvailabilityRequestModel>(result) { Object = data == null ? null : new EmployeeMyAvailabilityRequest(data) };
        }

        public async Task<Result<bool>> RaiseRequestAvailability(PELDAVIKRequestAvailabilityDetail[] requestDetails)
        {
            // The change commands are sent as given, under the current site.
            var reply = _client.Post<RaiseRequestAvailabilityResponse>(new RaiseRequestAvailability { siteId = SiteId, jsChangeCommands = requestDetails });
            await reply;
            return Succeeded(reply.ConstructResultObject<bool, RaiseRequestAvailabilityResponse>(_version.Version));
        }

        public async Task<Result<bool>> RaiseRequestAvailability(PELDAVIKEmployeeCreateAvailabilityRequest request)
        {
            var body = new RaiseRequestAvailability2018 { siteId = SiteId };
            // Copies the request onto the 2018 message by round-tripping it through JSON, so each
            // property with a matching JSON name is set on the body; a siteId in the serialised
            // request would replace the one set above.
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(request), body);
            var reply = _client.Post<PELDAVIKMessage<PELDAVIKEmployeeCreateAvailabilityRequest>>(body);
            await reply;
            return Succeeded(reply.ConstructResultObject<bool, PELDAVIKMessage<PELDAVIKEmployeeCreateAvailabilityRequest>>(_version.Version));
        }

        public async Task<Result<List<EmployeeAvailabilityRequestData>>> GetMyAvailabilityRequestsList()
        {
            var reply = _client.Post<MyAvailabilityRequestsListResponse>(new MyAvailabilityRequestsListRequest { siteId = SiteId });
            await reply;
            var result = reply.ConstructResultObject<IEnumerable<PELDAVIKEmployeeAvailablilityRequestData>, MyAvailabilityRequestsListResponse>(_version.Version);
            // Each record keeps only its start date, end date and status; a reply without data
            // gives a null list.
            return new Result<List<EmployeeAvailabilityRequestData>>(result) { Object = reply.Result.Object?.data?.Select(x => new EmployeeAvailabilityRequestData { StartDate = x.StartDate, EndDate = x.EndDate, Status = x.Status }).ToList() };
        }

        /// <summary>
        /// These replies carry no boolean payload, so Object is set to the call's success: a failed
        /// post gives Object false, a successful one true.
        /// </summary>
        private static Result<bool> Succeeded(Result<bool> result)
        {
            result.Object = result.Success;
            return result;
        }
    }
}

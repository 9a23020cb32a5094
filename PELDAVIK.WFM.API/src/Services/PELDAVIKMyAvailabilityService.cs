/*
 * Reads the signed-in employee's availability, lists their availability change requests and raises
 * a new one, each as one Siesta call for the given site. Every method awaits the call, then builds
 * a Result with ConstructResultObject using the server version read from the version service at
 * that moment. Each method then sets Result.Object from the reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;

namespace PELDAVIK.WFM.API.Services
{
    /// <summary>
    /// The signed-in employee's availability and availability change requests, through the
    /// private ESS API.
    /// </summary>
    public class PELDAVIKMyAvailabilityService : IJDAMyAvailabilityService
    {
        /// <summary>
        /// Read on every call, so each result uses the version current at that time, not the one at
        /// construction.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;

        public PELDAVIKMyAvailabilityService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        public async Task<Result<PELDAVIKEmployeeAvailabilityRequestInfo>> GetMyAvailabilityAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken)
        {
            var response = client.Post<MyAvailabilityResponse>(new MyAvailabilityRequest { siteId = nativeSiteId }, cancellationToken);
            await response;

            // ConstructResultObject decides Success; the reply's data is copied only when it is
            // true, otherwise Object is set to null.
            var result = response.ConstructResultObject<PELDAVIKEmployeeAvailabilityRequestInfo, MyAvailabilityResponse>(_peldavikVersionService.Version);
            result.Object = result.Success ? response.Result.Object.data : null;
            return result;
        }

        public async Task<Result<List<PELDAVIKEmployeeAvailabilityData>>> GetMyAvailabilityRequestsAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken)
        {
            // Uses the 2018 list request with a GET, unlike the POST the other two methods use.
            var response = client.Get<MyAvailabilityRequestsListResponse>(new MyAvailabilityRequestsListRequest2018 { siteId = nativeSiteId }, cancellationToken);
            await response;

            var result = response.ConstructResultObject<List<PELDAVIKEmployeeAvailabilityData>, MyAvailabilityRequestsListResponse>(_peldavikVersionService.Version);
            if (result.Success)
            {
                // A reply with no data becomes an empty list, so callers on success never get
                // null. Each element must be a PELDAVIKEmployeeAvailabilityData or a subtype, or
                // Cast throws. On failure Object stays as ConstructResultObject left it.
                result.Object = response.Result.Object.data?.Cast<PELDAVIKEmployeeAvailabilityData>().ToList() ?? new List<PELDAVIKEmployeeAvailabilityData>();
            }
            return result;
        }

        public async Task<Result<bool>> PostMyAvailabilityRequestAsync(ISiestaClient client, string nativeSiteId, PELDAVIKEmployeeCreateAvailabilityRequest peldaVikEmployeeCreateAvailabilityRequest, CancellationToken cancellationToken)
        {
            var source = peldaVikEmployeeCreateAvailabilityRequest;
            // Copies the caller's fields one by one into the 2018 request type; a null range list
            // is replaced by an empty one, so the request never carries a null list.
            var request = new RaiseRequestAvailability2018
            {
                siteId = nativeSiteId,
                ID = source.ID,
                Status = source.Status,
                RequestedTimestamp = source.RequestedTimestamp,
                Start = source.Start,
                End = source.End,
                Comment = source.Comment,
                Rank = source.Rank,
                AvailabilityRequestRange = source.AvailabilityRequestRange ?? new List<PELDAVIKAvailabilityRequestRange>()
            };

            // The reply body is read as an untyped message; only the outcome matters here.
            var response = client.Post<PELDAVIKMessage<object>>(request, cancellationToken);
            await response;

            var result = response.ConstructResultObject<bool, PELDAVIKMessage<object>>(_peldavikVersionService.Version);
            // The bool answer is just Success, so false covers every failure kind; the details
            // stay in the Result.
            result.Object = result.Success;
            return result;
        }
    }
}

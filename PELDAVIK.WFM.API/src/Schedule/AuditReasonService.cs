/*
 * Fetches the audit reasons defined for a site as name and ID pairs, choosing the request by the
 * configured version: from peldavik2020 onward a GET to the public schedule API, and before that a
 * POST to the private utility API. GetAuditReasons is the only public entry, and both helpers turn
 * an unsuccessful response into an empty sequence rather than throwing or returning null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.PCL.Client;
using PELDAVIK.WFM.API.Private.Utility;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using PELDAVIK.WFM.API.Public.Schedule;

namespace PELDAVIK.WFM.API.Schedule
{
    public class AuditReasonService : IAuditReasonService
    {
        private readonly IJDAVersionService _peldavikVersionService;

        public AuditReasonService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        public async Task<IEnumerable<PELDAVIKNameAndID>> GetAuditReasons(ISiestaClient client, int nativeSiteId, CancellationToken ct)
        {
            var auditReasons = new List<PELDAVIKNameAndID>();

            // A token that is already cancelled on entry returns an empty list without sending any
            // request; cancellation after this point is left to the client calls.
            if (ct.IsCancellationRequested)
                  return auditReasons;
            if(_peldavikVersionService.Version >= Enums.PELDAVIKVersion.peldavik2020)
            {
                return await GetAuditReasons_Public(client, nativeSiteId, ct).ConfigureAwait(false);
            }
            
            return await GetAuditReasons_Private(client, nativeSiteId, ct).ConfigureAwait(false);
        }

        private async Task<IEnumerable<PELDAVIKNameAndID>> GetAuditReasons_Private(ISiestaClient client, int nativeSiteId, CancellationToken ct)
        {
            // The private endpoint's data already holds name and ID pairs, so it is returned as-is
            // after a cast.
            var response = await client.Post<Private.Utility.AuditReasonsResponse>(
            new Private.Utility.AuditReasonsRequest()
            {
                siteId = nativeSiteId
            }, ct).ConfigureAwait(false);

            // Falls back to an empty array on a null or failed response, or when Object or its
            // data is null.
            return response != null && response.Success && response.Object != null && response.Object.data != null ? (IEnumerable<PELDAVIKNameAndID>)response.Object.data : new PELDAVIKNameAndID[] { };
        }

        private async Task<IEnumerable<PELDAVIKNameAndID>> GetAuditReasons_Public(ISiestaClient client, int nativeSiteId, CancellationToken ct)
        {
            var response = await client.Get<Public.Schedule.AuditReasonsResponse>(
        new Public.Schedule.AuditReasonsRequest()
        {
            siteId = nativeSiteId
        }, ct).ConfigureAwait(false);

            // Public results arrive as resources with their own sort order, so they are ordered by
            // SortOrder and projected to name and ID; the projection is deferred until the caller
            // enumerates it.
            return response != null && response.Success && response.Object.data != null ? response.Object.data
                           .OrderBy(x => x.SortOrder)
                           .Select(x => new PELDAVIKNameAndID() { Name = x.Name, ID = x.AuditReasonId }) : new PELDAVIKNameAndID[] { };
        }

    }
}

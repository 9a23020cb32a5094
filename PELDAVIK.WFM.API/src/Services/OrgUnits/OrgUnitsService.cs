/*
 * Fetches org units through a Siesta client and picks the endpoint by the version reported by the
 * injected version service. Versions below TenX get an OrgUnitsReply straight from the older
 * request. Later versions query the public endpoint by site and convert its response into the same
 * OrgUnitsReply shape, so callers handle one reply type either way.
 */
using PELDAVIK.WFM.API.Public.OrgUnits;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.OrgUnits;
using Siesta;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PELDAVIK.WFM.API.Services.OrgUnits
{
    public class OrgUnitsService : IOrgUnitsService
    {
        private IJDAVersionService _peldavikVersionService;

        public OrgUnitsService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// siteId is only sent on the public path; the older request takes no site.
        /// </summary>
        public async System.Threading.Tasks.Task<RestReply<OrgUnitsReply>> GetOrgUnits(ISiestaClient client, int siteId, CancellationToken ct)
        {
            if (_peldavikVersionService.Version < PELDAVIKVersion.TenX)
            {
                return await GetOrgUnits_Private(client, ct);
            }
            else
            {
                var response = await GetOrgUnits_Public(client, siteId, ct);
                return BuildOrgUnits_Public(response);
            }
        }

        private async System.Threading.Tasks.Task<RestReply<global::PELDAVIK.WFM.API.Public.OrgUnits.GetOrgUnitsResponse>> GetOrgUnits_Public(ISiestaClient client, int siteId, CancellationToken ct)
        {
            var request = new global::PELDAVIK.WFM.API.Public.OrgUnits.GetOrgUnitsRequest { siteId = siteId };
            return await client.Get<global::PELDAVIK.WFM.API.Public.OrgUnits.GetOrgUnitsResponse>(request, ct);
        }

        private async System.Threading.Tasks.Task<RestReply<OrgUnitsReply>> GetOrgUnits_Private(ISiestaClient client, CancellationToken ct)
        {
            var request = new OrgUnitsRequest();
            return await client.Get<OrgUnitsReply>(request, ct);
        }

        /// <summary>
        /// Each public item becomes a PELDAVIKOrgUnit through its constructor.
        /// </summary>
        private RestReply<OrgUnitsReply> BuildOrgUnits_Public(RestReply<global::PELDAVIK.WFM.API.Public.OrgUnits.GetOrgUnitsResponse> response)
        {
            var orgUnitsList = new List<PELDAVIKOrgUnit>();
            // On a failed call data stays an empty list, not null, and response.Object is not
            // read.
            if (response.Success)
            {
                orgUnitsList = response.Object.data.Select(item => new PELDAVIKOrgUnit(item)).ToList();
            }

            // Status, message, headers, raw content and timing are copied so callers still see the
            // public call's result.
            var reply = new RestReply<OrgUnitsReply>
            {
                Code = response.Code,
                Content = response.Content,
                Headers = response.Headers,
                Message = response.Message,
                ResponseMs = response.ResponseMs
            };

            reply.Object = new OrgUnitsReply { data = orgUnitsList };

            return reply;
        }
    }
}

/*
 * Declares one cancellable call that returns a raw org units reply for a site.
 */
using Siesta;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IOrgUnitsService
    {
        Task<RestReply<OrgUnitsReply>> GetOrgUnits(ISiestaClient client, int siteId, CancellationToken ct);
    }
}

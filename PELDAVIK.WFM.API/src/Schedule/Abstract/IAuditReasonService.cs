/*
 * Declares one cancellable call that returns audit reasons as name and id pairs for a site given
 * as an int.
 */
using Siesta;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Schedule.Abstract
{
    public interface IAuditReasonService
    {
        Task<IEnumerable<PELDAVIKNameAndID>> GetAuditReasons(ISiestaClient client, int nativeSiteId, CancellationToken ct);
    }
}

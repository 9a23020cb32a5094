/*
 * Declares cancellable availability calls for a site: reading current availability, listing
 * availability requests, and posting a new request. Each call returns its outcome inside a Result.
 */
using System.Collections.Generic;
using System.Text;using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IJDAMyAvailabilityService
    {
        Task<Result<PELDAVIKEmployeeAvailabilityRequestInfo>> GetMyAvailabilityAsync(ISiestaClient client, string nativeSiteId,
            CancellationToken cancellationToken);

        Task<Result<List<PELDAVIKEmployeeAvailabilityData>>> GetMyAvailabilityRequestsAsync(ISiestaClient client, string nativeSiteId,
            CancellationToken cancellationToken);
       /// <summary>
       /// The post returns only a Result of bool, not a request object.
       /// </summary>
       Task<Result<bool>> PostMyAvailabilityRequestAsync(ISiestaClient client, string nativeSiteId, PELDAVIKEmployeeCreateAvailabilityRequest peldaVikEmployeeCreateAvailabilityRequest,
            CancellationToken cancellationToken);
    }
}

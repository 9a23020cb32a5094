/*
 * Declares cancellable lookups of a site's departments, jobs, workgroups and site settings, each
 * keyed by an integer site id. GetSite also returns a sequence rather than a single settings
 * object.
 */
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IBusinessUnitService
    {
        Task<IEnumerable<Department>> GetAllDepartments(ISiestaClient client, int siteId, CancellationToken ct);
        Task<IEnumerable<PELDAVIKJob>> GetJobs(ISiestaClient client, int siteId, CancellationToken ct);
        /// <summary>
        /// When given jobIds, this overload returns JobSummary items instead of PELDAVIKJob.
        /// </summary>
        Task<IEnumerable<JobSummary>> GetJobs(ISiestaClient client, int siteId, int[] jobIds, CancellationToken ct);
        Task<IEnumerable<Workgroup>> GetAllWorkgroups(ISiestaClient client, int siteId, CancellationToken ct);
        Task<IEnumerable<PELDAVIKSiteSettings>> GetSite(ISiestaClient client, int siteID, CancellationToken cancellationToken);
    }
}

/*
 * Declares cancellable reads of an employee's info and employment data for a site, and a write
 * that sends info and returns the same info type.
 */
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;
using System.Threading;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IJDAEmployeeInfoService
    {
        /// <summary>
        /// username is optional and defaults to null.
        /// </summary>
        Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken, string username = null);
        Task<Result<PELDAVIKEmployeeDetailsByHomeSite>> GetEmploymentDataAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken);
        Task<Result<PELDAVIKEmployeeInfoByHomeSite>> PutEmployeeInfoAsync(ISiestaClient client, string nativeSiteId, PELDAVIKEmployeeInfoByHomeSite data, CancellationToken cancellationToken);
    }
}

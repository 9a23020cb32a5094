/*
 * Fetches employee contact info for a site, choosing the request by the detected server version.
 * Version 10 and later get a public GET keyed by site and date. Earlier versions get a private
 * POST keyed by site and a list of employee ids.
 */
using PELDAVIK.WFM.API.Employee.Abstract;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Public.Employee;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared;
using PELDAVIK.WFM.API.Shared.Employee;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Employee
{
    public class EmployeeContactInfoService : IEmployeeContactInfoService
    {
        private readonly IJDAVersionService _peldavikVersionService;
        public EmployeeContactInfoService(IJDAVersionService peldaVikVersionService)
        {
            _peldavikVersionService = peldaVikVersionService;
        }

        /// <summary>
        /// Each branch uses only some of the arguments. The date is ignored below version 10, and
        /// additionalEmployeeIds is ignored from version 10 on. On the older path that list must
        /// not be null, because ToArray is called on it.
        /// </summary>
        public async Task<RestReply<EmployeeContactInfoResponse>> GetEmployeeContactInfoRequest(ISiestaClient client, string nativeSiteId, DateTime date, IEnumerable<int> additionalEmployeeIds)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                return await client.Get<EmployeeContactInfoResponse>(new Public.Employee.EmployeeContactInfoRequest
                {
                    siteId = nativeSiteId,
                    searchDate = date.ToString("yyyy-MM-d"),
                });
            } 
            else
            {
                return await client.Post<EmployeeContactInfoResponse>(new Private.Employee.EmployeeContactInfoRequest
                {
                    siteID = nativeSiteId,
                    employeeIDs = additionalEmployeeIds.ToArray()
                });
            }
        }
    }
}

/*
 * Declares one asynchronous call that takes a client, a string site id, a date and extra employee
 * ids, and returns a raw contact-info reply.
 */
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Employee.Abstract
{
    public interface IEmployeeContactInfoService
    {
        Task<RestReply<Private.Employee.EmployeeContactInfoResponse>> GetEmployeeContactInfoRequest(ISiestaClient client, string nativeSiteId, DateTime date, IEnumerable<int> additionalEmployeeIds);
    }
}

/*
 * Declares one asynchronous lookup for a site from a start date. It returns a Result that wraps
 * timecard pay summary group entries, and the caller supplies the noDataError text and a
 * cancellation token.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Employee.Abstract
{
    public interface IJDAEmployeePaySummaryService
    {
        Task<Result<List<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>> GetMyTimecardPaySummaryAsync(ISiestaClient client, string siteId, DateTime startDate,
            string noDataError, CancellationToken cancellationToken);
    }
}

/*
 * Declares one cancellable call that returns a Result of timecards for a site on a given date.
 */
using PELDAVIK.WFM.API.Common;using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Siesta;
using System.Threading;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface ITimeAndAttendanceService
    {
        Task<Result<IEnumerable<PELDAVIKSiteTimecard>>> GetSiteTimecards(ISiestaClient client, int siteId, DateTime forDate, CancellationToken ct);
    }
}

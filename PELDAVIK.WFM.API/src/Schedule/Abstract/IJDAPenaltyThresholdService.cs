/*
 * Declares an asynchronous call that caches penalty thresholds and reasons for a site, a
 * PenaltyReasons property, and a synchronous lookup of the closest threshold by date.
 */
using PELDAVIK.WFM.API.Schedule.Models;
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Schedule.Abstract
{
    public interface IJDAPenaltyThresholdService
    {
        Task CachePenaltyThresholdsAndReasonsForSite(ISiestaClient client, int siteId, bool useCustomScheduleEndpoint);
        IEnumerable<PenaltyReason> PenaltyReasons { get; }
        PenaltyThreshold GetClosestPenaltyThreshold(DateTime forDate, bool useCustomScheduleEndpoints);
    }
}

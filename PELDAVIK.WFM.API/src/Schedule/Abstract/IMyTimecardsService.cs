/*
 * Declares cancellable timecard requests for a date, a plain one and a 2012 custom variant, plus a
 * lookup of a site's week start.
 */
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Shared.Employee;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using Siesta;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Schedule.Abstract
{
    public interface IMyTimecardsService
    {
        Task<RestReply<MyTimecardResponse>> CreateTimecardRequest(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token);
        Task<RestReply<MyTimecardCustom2012Response>> CreateTimecardRequest2012(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token);

        /// <summary>
        /// Takes a Site object rather than a site id string, and has no cancellation token.
        /// </summary>
        Task<DateTime> GetStartOfWeek(ISiestaClient client, Site site);
    }
}

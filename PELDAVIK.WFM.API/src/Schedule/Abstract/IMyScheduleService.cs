/*
 * Declares two cancellable schedule requests for a date. One takes a custom-endpoint switch and
 * returns MyScheduleResponse; the 2012 variant has no switch and returns MySchedule2012Response.
 */
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Shared.Employee;
using Siesta;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Schedule.Abstract
{
    public interface IMyScheduleService
    {
        Task<RestReply<MyScheduleResponse>> CreateScheduleRequest(ISiestaClient client, string nativeSiteId, DateTime forDate, bool useCustomEndpoint, CancellationToken token);
        Task<RestReply<MySchedule2012Response>> CreateScheduleRequest2012(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token);
    }
}

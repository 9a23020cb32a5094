/*
 * Builds the employee's own schedule request for one date. It picks among a custom endpoint, a
 * public endpoint for server version 10 and later, and a private endpoint for older servers. The
 * public reply arrives as its own type and is copied field by field into the private response
 * model, so every branch of CreateScheduleRequest returns the same reply type. A separate method
 * posts the 2012 schedule request; that method has its own response type and does not consult the
 * version service.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Private.Employee;
using PELDAVIK.WFM.API.Public.Employee;
using PELDAVIK.WFM.API.Public.Employee.Models;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared;
using PELDAVIK.WFM.API.Shared.Employee;
using Siesta;

namespace PELDAVIK.WFM.API.Employee
{
    public class MyScheduleService : IMyScheduleService
    {
        private readonly IJDAVersionService _peldavikVersionService;

        public MyScheduleService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// The custom-endpoint flag is checked before the version, so it wins on any server
        /// version. Dates are formatted with "yyyy-MM-d": the month keeps two digits but the day is
        /// unpadded, so the fifth of a month is sent as 5, not 05.
        /// </summary>
        public async Task<RestReply<MyScheduleResponse>> CreateScheduleRequest(ISiestaClient client, string nativeSiteId, DateTime forDate, bool useCustomEndpoint, CancellationToken token)
        {
            if (useCustomEndpoint)
            {
                return await client.Get<MyScheduleResponse>(new MyCustomScheduleRequest
                {
                    id = forDate.ToString("yyyy-MM-d"),
                    siteId = nativeSiteId,
                }, token);
            }
            
            if (_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                var request = new Public.Employee.MyScheduleRequest
                {
                    calendarDate = forDate.ToString("yyyy-MM-d"),
                };

                // The public endpoint answers with MyScheduleResponsePublic, not
                // MyScheduleResponse, so the reply is converted before returning. nativeSiteId is
                // not sent on this path.
                var response = await client.Get<MyScheduleResponsePublic>(request, token);

                return MapToBaseModel(response);
            }

            return await client.Get<MyScheduleResponse>(new Private.Employee.MyScheduleRequest
            {
                id = forDate.ToString("yyyy-MM-d"),
                siteId = nativeSiteId,
            }, token);
        }

        /// <summary>
        /// Copies a public schedule reply into the shared private model so callers handle one type.
        /// A reply without a body (an error) keeps a null Object, and one without data a null data.
        /// </summary>
        private static RestReply<MyScheduleResponse> MapToBaseModel(RestReply<MyScheduleResponsePublic> response)
        {
            var responseObject = response.Object;
            var data = responseObject?.data;
            // Code, content, headers, message and timing are carried over unchanged, so status
            // checks on the returned reply reflect the public call.
            return new RestReply<MyScheduleResponse>
            {
                Code = response.Code,
                Content = response.Content,
                Headers = response.Headers,
                Message = response.Message,
                Object = responseObject == null ? null : new MyScheduleResponse
                {
                    appStatus = responseObject.appStatus,
                    data = data == null ? null :
                        new global::PELDAVIK.WFM.API.PELDAVIKEmployeeSchedule
                        {
                            // Any property added to the public schedule model must also be listed
                            // here, or it is silently dropped from the mapped reply.
                            HasUnpostedShifts = data.HasUnpostedShifts,
                            HomeSite = data.HomeSite,
                            ID = data.ID,
                            Days = data.Days,
                            NetScheduledHours = data.NetScheduledHours,
                            Uri = data.Uri,
                            User = data.User,
                            WeekStarting = data.WeekStarting,
                        },
                    count = responseObject.count,
                    Error = responseObject.Error,
                    message = responseObject.message,
                    status = responseObject.status,
                    type = responseObject.type,
                },
                ResponseMs = response.ResponseMs,
            };
        }

        /// <summary>
        /// Posts the 2012 schedule request with the date as its week start. Unlike
        /// CreateScheduleRequest, it neither checks the server version nor awaits; it hands back
        /// the client's task directly.
        /// </summary>
        public Task<RestReply<Private.Employee.MySchedule2012Response>> CreateScheduleRequest2012(ISiestaClient client, string nativeSiteId, DateTime forDate, CancellationToken token)
        {
            var request = new MySchedule2012Request();
            request.weekStart = forDate.ToString("yyyy-MM-d");
            request.siteId = nativeSiteId;

            return client.Post<Private.Employee.MySchedule2012Response>(request, token);
        }
    }
}

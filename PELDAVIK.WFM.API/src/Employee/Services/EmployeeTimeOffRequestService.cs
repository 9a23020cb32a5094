/*
 * Fetches and changes an employee's time-off data (accrual balances, the request list, a single
 * request, time-off types, and raising and cancelling requests) through a Siesta client. Each
 * public method reads the version from the injected version service and picks one of two request
 * shapes: versions at or above PELDAVIK2017_1 take the PublicAPI.ESS path, and older ones take the
 * PrivateAPI.ESS path. Each path has a helper that starts the REST call and a builder that turns
 * the finished reply into a Result. The public method awaits the call before handing the task to
 * its builder, so the builder reads Task.Result only on a completed task. The version service is
 * the only shared state, and the builders pass its version again into ConstructResultObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using Siesta;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS;
using PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS;

namespace PELDAVIK.WFM.API.Employee.Services
{
    using Public = global::PELDAVIK.WFM.API.PELDAVIK.PublicAPI;

    public class EmployeeTimeOffRequestService : IEmployeeTimeOffRequestService
    {
        /// <summary>
        /// The version is read again on every call rather than cached here, so the API branch
        /// follows whatever the service reports at call time.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;

        public EmployeeTimeOffRequestService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        public async Task<Result<HolidayAccrual>> GetAccrual(ISiestaClient client, string nativeSiteId)
        {
            // Both branches await the task and then pass the task itself, not its reply, to the
            // builder. If the call faults, the await rethrows, so the builder never runs on a
            // failed task.
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                var publicTask = GetAccrual_PublicAPI(client);
                await publicTask;
                return BuildPELDAVIKPublicAccrualResult(publicTask);
            }
            var task = GetAccrual_PrivateAPI(client, nativeSiteId);
            await task;
            return BuildPELDAVIKPrivateAccrualResult(task);
        }

        private Task<RestReply<MyAccrualsResponse>> GetAccrual_PrivateAPI(ISiestaClient client, string nativeSiteId)
        {
            // Sends today's local date with the time cut to midnight and the kind set to
            // Unspecified, so the value carries no local or UTC marker. Unlike the request-list
            // range, no time of day is sent.
            return client.Post<MyAccrualsResponse>(new MyAccrualsRequest { siteId = nativeSiteId, businessDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified).Date });
        }

        private Task<RestReply<Public.ESS.MyAccrualsTimeOffResponse>> GetAccrual_PublicAPI(ISiestaClient client)
        {
            // The public path sends no site id. The request is keyed only by the formatted date
            // string.
            return client.Get<Public.ESS.MyAccrualsTimeOffResponse>(new Public.ESS.MyAccrualsTimeOffRequest
            {
                calendarDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified).Date.ToString("yyyy-MM-d")   // Notice "d" in "yyyy-MM-d" Format string (IT WONT WORK WITHOUT THIS; PELDAVIK uses to search the record with exact input)
                //-- ^ That is part of the validation, you actually have to provide the date without any leading zero.
            });
        }

        private Result<HolidayAccrual> BuildPELDAVIKPrivateAccrualResult(Task<RestReply<MyAccrualsResponse>> accrualResponse)
        {
            // Success and any message come from ConstructResultObject for this reply and version.
            // The accrual list is built only when Success is true.
            var result = new Result<HolidayAccrual>(accrualResponse.ConstructResultObject<HolidayAccrual, MyAccrualsResponse>(_peldavikVersionService.Version));

            if (result.Success)
            {
                // A successful reply whose data is null still gives Success true, with an empty
                // Accruals list rather than a null one. The request-list and type builders treat
                // null data as a failure instead.
                result.Object = new HolidayAccrual
                {
                    Accruals = new List<AccrualRecord>()
                };
                if (accrualResponse.Result.Object.data != null)
                {
                    foreach (var jresult in accrualResponse.Result.Object.data)
                    {
                        result.Object.Accruals.Add(new AccrualRecord(jresult));
                    }
                }
            }
            return result;
        }

        private Result<HolidayAccrual> BuildPELDAVIKPublicAccrualResult(Task<RestReply<Public.ESS.MyAccrualsTimeOffResponse>> accrualResponse)
        {
            // Same mapping as the private builder. The reply type differs, and AccrualRecord gets
            // the public record through its own constructor overload.
            var result = new Result<HolidayAccrual>(accrualResponse.ConstructResultObject<HolidayAccrual, Public.ESS.MyAccrualsTimeOffResponse> (_peldavikVersionService.Version));

            if (result.Success)
            {
                result.Object = new HolidayAccrual();
                result.Object.Accruals = new List<AccrualRecord>();
                if (accrualResponse.Result.Object.data != null)
                {
                    foreach (var jresult in accrualResponse.Result.Object.data)
                    {
                        result.Object.Accruals.Add(new AccrualRecord(jresult));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only the private path uses nativeSiteId and the two month counts. The public path always
        /// asks for the same two fixed request types, whatever the caller passes.
        /// </summary>
        public async Task<Result<List<PELDAVIKHolidayRequest>>> GetTimeOffRequests(ISiestaClient client, string nativeSiteId, int nextMonthsToDisplay, int previousMonthsToDisplay)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                // Both requests are created before anything is awaited, so they are in flight
                // together. WhenAll rethrows if either task faults, so the builder runs only when
                // both have completed.
                var response = GetTimeOffRequests_PublicAPI(client);
                await Task.WhenAll(response);
                return BuildPELDAVIKPublicTimeOffRequestsResult(response);
            }
            var task = GetTimeOffRequests_PrivateAPI(client, nativeSiteId, nextMonthsToDisplay, previousMonthsToDisplay);
            await task;
            return BuildPELDAVIKPrivateTimeOffRequestsResult(task); ;
        }

        private List<Task<RestReply<Public.ESS.MyTimeOffRequestsResponse>>> GetTimeOffRequests_PublicAPI(ISiestaClient client)
        {
            var tasks = new List<Task<RestReply<Public.ESS.MyTimeOffRequestsResponse>>>();
            // List order fixes the merge order: entries from the MyTimeOffPast30DaysRequest reply
            // come first, then those from MyTimeOffUpcomingRequest.
            tasks.Add(client.Get<Public.ESS.MyTimeOffRequestsResponse>(new Public.ESS.MyTimeOffPast30DaysRequest()));
            tasks.Add(client.Get<Public.ESS.MyTimeOffRequestsResponse>(new Public.ESS.MyTimeOffUpcomingRequest()));
            return tasks;
        }

        private Task<RestReply<MyHolidayResponse>> GetTimeOffRequests_PrivateAPI(ISiestaClient client, string nativeSiteId, int nextMonthsToDisplay, int previousMonthsToDisplay)
        {
            // The range is centred on the current local time, including the time of day. For
            // example, previous 2 and next 3 give a window from now minus 2 months to now plus 3
            // months. A negative count moves that end to the other side of now.
            return client.Post<MyHolidayResponse>(new MyHolidayRequest { siteId = nativeSiteId, startDate = DateTime.Now.AddMonths(-previousMonthsToDisplay), endDate = DateTime.Now.AddMonths(nextMonthsToDisplay) });
        }

        private Result<List<PELDAVIKHolidayRequest>> BuildPELDAVIKPrivateTimeOffRequestsResult(Task<RestReply<MyHolidayResponse>> holidayRequestResult)
        {
            var result = new Result<List<PELDAVIKHolidayRequest>>(holidayRequestResult.ConstructResultObject<List<PELDAVIKHolidayRequest>, MyHolidayResponse>(_peldavikVersionService.Version));

            // Null data counts as a failure here, so Success is forced to false even when
            // ConstructResultObject reported success. The Object is then left as the constructor
            // set it.
            if (result.Success && holidayRequestResult.Result.Object.data != null)
            {
                result.Object = new List<PELDAVIKHolidayRequest>();
                foreach (var peldavikRequest in holidayRequestResult.Result.Object.data)
                {
                    result.Object.Add(new PELDAVIKHolidayRequest(peldavikRequest));
                }
            }
            else
            {
                result.Success = false;
            }

            return result;
        }

        private Result<List<PELDAVIKHolidayRequest>> BuildPELDAVIKPublicTimeOffRequestsResult(List<Task<RestReply<Public.ESS.MyTimeOffRequestsResponse>>> holidayRequestResult)
        {
            if (holidayRequestResult == null)
            {
                return new Result<List<PELDAVIKHolidayRequest>>()
                {
                    Success = false
                };
            }
            // The merged result starts as a success with an empty list. Each reply can only turn
            // it into a failure.
            var result = new Result<List<PELDAVIKHolidayRequest>>()
            {
                Object = new List<PELDAVIKHolidayRequest>(),
                Success = true
            };

            foreach (var taskResult in holidayRequestResult)
            {
                // Each reply gets its own Result just to read Success. Its items are appended to
                // the shared list without removing duplicates, so a request present in both
                // replies appears twice.
                if (new Result<List<PELDAVIKHolidayRequest>>(taskResult.ConstructResultObject<List<PELDAVIKHolidayRequest>, Public.ESS.MyTimeOffRequestsResponse>(_peldavikVersionService.Version)).Success && taskResult?.Result?.Object?.data != null)
                {
                    foreach (var peldavikRequest in taskResult.Result.Object.data)
                    {
                        result.Object.Add(new PELDAVIKHolidayRequest(peldavikRequest));
                    }
                }
                else
                {
                    // On the first failed reply, the method returns at once with Success false.
                    // Items already appended from earlier replies stay in Object. For example, if
                    // the past reply returns 3 items and the upcoming reply fails, the result
                    // holds those 3 and reports failure.
                    result.Success = false;
                    return result;
                }
            }

            return result;
        }

        public async Task<Result<PELDAVIKHolidayRequest>> GetTimeOffRequest(ISiestaClient client, string nativeSiteId, long requestId)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                // WhenAll wraps a single task here. The builder still receives that task, already
                // completed.
                var response = GetTimeOffRequest_PublicAPI(client, requestId);
                await Task.WhenAll(response);
                return BuildPELDAVIKPublicTimeOffRequestResult(response);
            }

            var task = GetTimeOffRequest_PrivateAPI(client, nativeSiteId, requestId);
            await task;

            return BuildTimeOffRequestResult_PrivateAPI(task);
        }

        private Task<RestReply<Public.ESS.MyTimeOffRequestDetailResponse>> GetTimeOffRequest_PublicAPI(ISiestaClient client, long requestId)
        {
            // The long id is narrowed to int for the public request, while the private path sends
            // it as a long.
            return client.Get<Public.ESS.MyTimeOffRequestDetailResponse>(new Public.ESS.MyTimeOffRequestDetailRequest { myTimeOffId = (int)requestId });
        }

        private Result<PELDAVIKHolidayRequest> BuildPELDAVIKPublicTimeOffRequestResult(Task<RestReply<Public.ESS.MyTimeOffRequestDetailResponse>> holidayRequestResult)
        {
            var result = new Result<PELDAVIKHolidayRequest>(holidayRequestResult.ConstructResultObject<PELDAVIKHolidayRequest, Public.ESS.MyTimeOffRequestDetailResponse>(_peldavikVersionService.Version));

            // Null data leaves Success as ConstructResultObject set it and Object unset. The list
            // builders instead force Success to false in that case.
            if (result.Success && holidayRequestResult.Result.Object.data != null)
            {
                result.Object = new PELDAVIKHolidayRequest(holidayRequestResult.Result.Object.data);
            }

            return result;
        }

        private Task<RestReply<MyTimeOffResponse>> GetTimeOffRequest_PrivateAPI(ISiestaClient client, string nativeSiteId, long requestId)
        {
            // The private detail call is a POST that carries the site and the request id in its
            // body. The public detail call is a GET.
            return client.Post<MyTimeOffResponse>(new MyTimeOffRequest { siteId = nativeSiteId, requestID = requestId });
        }

        private Result<PELDAVIKHolidayRequest> BuildTimeOffRequestResult_PrivateAPI(Task<RestReply<MyTimeOffResponse>> holidayRequestResult)
        {
            var result = new Result<PELDAVIKHolidayRequest>(holidayRequestResult.ConstructResultObject<PELDAVIKHolidayRequest, MyTimeOffResponse>(_peldavikVersionService.Version));

            if (result.Success && holidayRequestResult.Result.Object.data != null)
            {
                // The private reply holds a sequence, and only its first element is mapped. An
                // empty sequence makes First throw InvalidOperationException instead of returning
                // a failed Result.
                result.Object = new PELDAVIKHolidayRequest(holidayRequestResult.Result.Object.data.First());
            }

            return result;
        }

        public async Task<Result<List<AdjustmentType>>> GetAccrualTypes(ISiestaClient client, string nativeSiteId)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                var response = GetAccrualTypes_PublicAPI(client);
                await Task.WhenAll(response);
                return BuildAdjustmentTypesResult_PublicAPI(response);
            }
            var task = GetAccrualTypes_PrivateAPI(client, nativeSiteId);
            await task;
            return BuildAdjustmentTypesResult_PrivateAPI(task);
        }

        private Task<RestReply<AdjustmentTypesResponse>> GetAccrualTypes_PrivateAPI(ISiestaClient client, string nativeSiteId)
        {
            return client.Post<AdjustmentTypesResponse>(new AdjustmentTypesRequest { siteId = nativeSiteId });
        }

        private Result<List<AdjustmentType>> BuildAdjustmentTypesResult_PrivateAPI(Task<RestReply<AdjustmentTypesResponse>> holidayAccrualTypesResult)
        {
            // Here the Result from ConstructResultObject is used directly, not wrapped in a new
            // Result as in the accrual and request builders.
            var result = holidayAccrualTypesResult.ConstructResultObject<List<AdjustmentType>, AdjustmentTypesResponse>(_peldavikVersionService.Version);

            if (result.Success && holidayAccrualTypesResult.Result.Object.data != null)
            {
                result.Object = new List<AdjustmentType>();
                foreach (var peldavikType in holidayAccrualTypesResult.Result.Object.data)
                {
                    // The private path hands each whole type record to AdjustmentType. The public
                    // builder passes only each item's AdjustmentCategory.
                    result.Object.Add(new AdjustmentType(peldavikType));
                }
            }
            else
            {
                result.Success = false;
            }

            return result;
        }

        private Task<RestReply<Public.ESS.MyTimeOffTypesResponse>> GetAccrualTypes_PublicAPI(ISiestaClient client)
        {
            return client.Get<Public.ESS.MyTimeOffTypesResponse>(new Public.ESS.MyTimeOffTypesRequest());
        }

        private Result<List<AdjustmentType>> BuildAdjustmentTypesResult_PublicAPI(Task<RestReply<Public.ESS.MyTimeOffTypesResponse>> holidayAccrualTypesResult)
        {
            // Null data or a failed reply both end with Success false, so a caller can rely on a
            // non-null list only when Success is true.
            var result = holidayAccrualTypesResult.ConstructResultObject<List<AdjustmentType>, Public.ESS.MyTimeOffTypesResponse>(_peldavikVersionService.Version);

            if (result.Success && holidayAccrualTypesResult.Result.Object.data != null)
            {
                result.Object = new List<AdjustmentType>();
                foreach (var peldavikType in holidayAccrualTypesResult.Result.Object.data)
                {
                    result.Object.Add(new AdjustmentType(peldavikType.AdjustmentCategory));
                }
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        public async Task<Result<bool>> RaiseHolidayRequest(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeId, string commentText)
        {
            // The public create call ignores nativeSiteId. The type id goes as an int on the
            // public path and as a string on the private path.
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                var publicResponse = GetCreateRequest_PublicAPI(client, fromDate, toDate, typeId, commentText);
                await publicResponse;
                return BuildRaiseHolidayRequestResult_PublicAPI(publicResponse);
            }
            var response = GetCreateRequest_PrivateAPI(client, nativeSiteId, fromDate, toDate, typeId, commentText);
            await response;
            return BuildRaiseHolidayRequestResult_PrivateAPI(response);
        }

        private Task<RestReply<RaiseTimeOffResponse>> GetCreateRequest_PrivateAPI(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeId, string commentText)
        {
            // The private API takes a list of change commands. A single raise command is wrapped
            // in a one-element array.
            return client.Post<RaiseTimeOffResponse>(new RaiseTimeOffRequest { siteId = nativeSiteId, jsChangeCommands = new PELDAVIKEmployeeRaiseHolidayRequest[] { new PELDAVIKEmployeeRaiseHolidayRequest(fromDate, toDate, typeId.ToString(), commentText) } });
        }

        private Result<bool> BuildRaiseHolidayRequestResult_PrivateAPI(Task<RestReply<RaiseTimeOffResponse>> raiseTimeOffResult)
        {
            var result = raiseTimeOffResult.ConstructResultObject<bool, RaiseTimeOffResponse>(_peldavikVersionService.Version);

            // Errors are checked before the success mapping. When any are present, only the first
            // error's Type, Value and Arguments are copied into Message, Code and Arguments, and
            // later errors are dropped. The early return leaves Success as constructed and Object
            // at its default false, so the resolved-ticket check below never runs for a reply that
            // has errors.
            if (result.Success && raiseTimeOffResult.Result.Object.data?.Errors != null && raiseTimeOffResult.Result.Object.data.Errors.Length > 0)
            {
                result.Message = raiseTimeOffResult.Result.Object.data.Errors[0].Type;
                result.Code = raiseTimeOffResult.Result.Object.data.Errors[0].Value;
                result.Arguments = raiseTimeOffResult.Result.Object.data.Errors[0].Arguments;
                return result;
            }

            if (result.Success && raiseTimeOffResult.Result.Object.data != null)
            {
                // Object is true only when at least one resolved ticket came back. A null or empty
                // ResolvedTickets array gives Object false while Success stays true.
                result.Object = raiseTimeOffResult.Result.Object.data.ResolvedTickets != null && raiseTimeOffResult.Result.Object.data.ResolvedTickets.Length > 0;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        private Task<RestReply<Public.ESS.MyTimeOffCreateResponse>> GetCreateRequest_PublicAPI(ISiestaClient client, DateTime fromDate, DateTime toDate, int typeId, string commentText)
        {
            return client.Post<Public.ESS.MyTimeOffCreateResponse>(new Public.ESS.MyTimeOffCreateRequest
            {
                Start = fromDate,
                End = toDate,
                Comment = commentText,
                TimeOffTypeId = typeId
            });
        }

        private Result<bool> BuildRaiseHolidayRequestResult_PublicAPI(Task<RestReply<Public.ESS.MyTimeOffCreateResponse>> raiseTimeOffResult)
        {
            var result = raiseTimeOffResult.ConstructResultObject<bool, Public.ESS.MyTimeOffCreateResponse>(_peldavikVersionService.Version);
            // On the public path, any non-null data counts as a raised request. No error list is
            // read.
            if (result.Success && raiseTimeOffResult.Result.Object.data != null)
            {
                result.Object = true;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        public async Task<Result<bool>> CancelHolidayRequest(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeID, long torID, DateTime lastModifiedTimestamp)
        {
            // The public cancel uses only torID. The dates, type id, site id and
            // lastModifiedTimestamp are sent only on the private path.
            if (_peldavikVersionService.Version >= PELDAVIKVersion.PELDAVIK2017_1)
            {
                var publicResponse = GetCancelTimeOffRequest_PublicAPI(client, torID);
                await publicResponse;
                return BuildCancelHolidayRequestResult_PublicAPI(publicResponse);
            }

            var response = GetCancelTimeOffRequest_PrivateAPI(client, nativeSiteId, fromDate, toDate, typeID, torID, lastModifiedTimestamp);
            await response;
            return BuildCancelHolidayRequestResult_PrivateAPI(response);
        }

        private Task<RestReply<CancelTimeOffResponse>> GetCancelTimeOffRequest_PrivateAPI(ISiestaClient client, string nativeSiteId, DateTime fromDate, DateTime toDate, int typeID, long torID, DateTime lastModifiedTimestamp)
        {
            return client.Post<CancelTimeOffResponse>(new CancelTimeOffRequest
            {
                siteId = nativeSiteId,
                jsChangeCommands = new PELDAVIKEmployeeCancelHolidayRequest[] { new PELDAVIKEmployeeCancelHolidayRequest(fromDate, toDate, typeID.ToString(), torID.ToString(), lastModifiedTimestamp) }
            });
        }

        private Result<bool> BuildCancelHolidayRequestResult_PrivateAPI(Task<RestReply<CancelTimeOffResponse>> cancelTimeOffResult)
        {
            var result = cancelTimeOffResult.ConstructResultObject<bool, CancelTimeOffResponse>(_peldavikVersionService.Version);

            // Same error-first rule as the raise builder: the first error's details are copied and
            // the result returns with Object false. Unlike raising, a success below does not
            // depend on any ticket list, only on data being non-null.
            if (result.Success && cancelTimeOffResult.Result.Object.data?.Errors != null && cancelTimeOffResult.Result.Object.data.Errors.Length > 0)
            {
                result.Message = cancelTimeOffResult.Result.Object.data.Errors[0].Type;
                result.Code = cancelTimeOffResult.Result.Object.data.Errors[0].Value;
                result.Arguments = cancelTimeOffResult.Result.Object.data.Errors[0].Arguments;
                return result;
            }

            if (result.Success && cancelTimeOffResult.Result.Object.data != null)
            {
                result.Object = true;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        private Task<RestReply<Public.ESS.MyTimeOffCancelResponse>> GetCancelTimeOffRequest_PublicAPI(ISiestaClient client, long torID)
        {
            // The public cancel is a PUT with only the id, narrowed to int as in the detail
            // request.
            return client.Put<Public.ESS.MyTimeOffCancelResponse>(new Public.ESS.MyTimeOffCancelRequest
            {
                myTimeOffId = (int) torID
            });
        }

        private Result<bool> BuildCancelHolidayRequestResult_PublicAPI(Task<RestReply<Public.ESS.MyTimeOffCancelResponse>> cancelTimeOffResult)
        {
            var result = cancelTimeOffResult.ConstructResultObject<bool, Public.ESS.MyTimeOffCancelResponse>(_peldavikVersionService.Version);
            // Non-null data means cancelled, and null data means failure, whatever
            // ConstructResultObject reported.
            if (result.Success && cancelTimeOffResult.Result.Object.data != null)
            {
                result.Object = true;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }
    }
}

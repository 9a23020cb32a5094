/*
 * Lists and claims a user's unfilled shifts through the remote workforce API, choosing public or
 * private endpoints by the server release held in the injected version service. Each public method
 * compares that version with V2019R3 and delegates to a private helper. The helper issues a Siesta
 * GET or PUT, awaits it, builds a Result with ResultExtensions.ConstructResultObject and, on
 * success, replaces Result.Object with AvailableShift values mapped from the response data. The
 * version service is the only shared state, and it is read again on every call.
 */
using System;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using System.Linq;
using System.Collections.Generic;
using Siesta;

namespace PELDAVIK.WFM.API.Services
{
    public class MyAvailableShiftsService : IMyAvailableShiftsService
    {
        #region Dependencies
        /// <summary>
        /// Read on each call rather than copied at construction, so a release fetched after this
        /// service is built still changes the route taken.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;
        #endregion

        #region Constructor
        public MyAvailableShiftsService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The release must be fetched before this call; until then Version is Undefined and the
        /// older private endpoints are used.
        /// </summary>
        public async Task<Result<IEnumerable<AvailableShift>>> GetAvailableShifts(ISiestaClient client, string nativeSiteId, DateTime forSelectedWeekDay, bool useCustomEndpoint)
        {
            // The same V2019R3 threshold applies to pickup below, so listing and claiming always
            // go through the same API family.
            if (_peldavikVersionService.Version >= PELDAVIKVersion.V2019R3)
            {
                return await GetAvailableShifts_Public(client, forSelectedWeekDay);
            }
            else
            {
                return await GetAvailableShifts_Private(client, nativeSiteId, forSelectedWeekDay, useCustomEndpoint);
            }
        }

        /// <summary>
        /// On V2019R3 and later nativeSiteID is not used, because the public pickup request carries
        /// only the shift id.
        /// </summary>
        public async Task<Result<AvailableShift>> PickupAvailableShift(ISiestaClient client, string nativeSiteID, string forShiftID)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion.V2019R3)
            {
                return await PickupAvailableShift_Public(client, forShiftID);
            }
            else
            {
                return await PickupAvailableShift_Private(client, nativeSiteID, forShiftID);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// There are three routes. V2017R3 or later, or useCustomEndpoint, goes to the flattened
        /// call. Anything else reads the wrapped response. For example, V2017R2 with
        /// useCustomEndpoint true sends the custom request through the flattened call.
        /// </summary>
        private async Task<Result<IEnumerable<AvailableShift>>> GetAvailableShifts_Private(ISiestaClient client, string nativeSiteId, DateTime forSelectedWeekDay, bool useCustomEndpoint)
        {
            // The "d" format leaves days unpadded: 5 March 2021 becomes "2021-03-5". Every request
            // here uses that same format.
            var requestObj = new GetAvailableUnfilledShiftsRequest
            {
                siteId = nativeSiteId,
                selectedWeekDay = forSelectedWeekDay.ToString("yyyy-MM-d")
            };

            // 2017R2 doesn't support the flattening endpoint we're using, but can be overridden with a custom endpoint
            if (_peldavikVersionService.Version >= PELDAVIKVersion.V2017R3 || useCustomEndpoint)
            {
                // Only the flag swaps the request type. A V2017R3 or later server without the flag
                // keeps the standard request built above.
                if (useCustomEndpoint)
                {
                    // The custom request derives from the standard one, so the flattened call can
                    // accept either.
                    requestObj = new CustomGetAvailableUnfilledShiftsRequest()
                    {
                        siteId = nativeSiteId,
                        selectedWeekDay = forSelectedWeekDay.ToString("yyyy-MM-d")
                    };
                }

                // The flattened endpoint returns a bare shift list, so that path skips
                // ConstructResultObject and copies Success, Message and Code directly.
                return await GetAvailableUnfilledShiftsFlattened(client, requestObj);
            }
            else
            {
                // The task is started and awaited, then handed as a whole to
                // ConstructResultObject, so reading its Result afterwards does not block.
                var originalRequest = client.Get<GetAvailableUnfilledShiftsResponse>(requestObj);
                await originalRequest;
                var result = ResultExtensions.ConstructResultObject<IEnumerable<AvailableShift>, GetAvailableUnfilledShiftsResponse>(originalRequest, _peldavikVersionService.Version);

                if (result.Success)
                {
                    // A successful response with no data leaves result.Object as whatever
                    // ConstructResultObject set, not an empty list.
                    if (originalRequest.Result.Object != null && originalRequest.Result.Object.data != null)
                    {
                        // ToList runs the mapping once here, so a caller that enumerates several
                        // times does not rebuild the shifts each time.
                        result.Object = originalRequest.Result.Object.data.Select(x => new AvailableShift(x)).ToList();
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one awaits with ConfigureAwait(false) and builds the
        /// Result by hand. A null list gives a null Object whatever Success says.
        /// </summary>
        private async Task<Result<IEnumerable<AvailableShift>>> GetAvailableUnfilledShiftsFlattened(ISiestaClient client, GetAvailableUnfilledShiftsRequest requestObject)
        {
            var result = await client.Get<IEnumerable<PELDAVIKAvailableUnfilledShift>>(requestObject).ConfigureAwait(false);

            return new Result<IEnumerable<AvailableShift>>()
            {
                Object = result.Object?.Select(x => new AvailableShift(x)).ToList(),
                Success = result.Success,
                Message = result.Message,
                Code = result.Code
            };
        }

        private async Task<Result<IEnumerable<AvailableShift>>> GetAvailableShifts_Public(ISiestaClient client, DateTime forSelectedWeekDay)
        {
            // Only the date is sent on this route. nativeSiteId and useCustomEndpoint play no part
            // once the version reaches V2019R3.
            var originalRequest = client.Get<global::PELDAVIK.WFM.API.Public.MyAvailableShifts.GetMyAvailableShiftsResponse>(
                new global::PELDAVIK.WFM.API.Public.MyAvailableShifts.GetMyAvailableShiftsRequest()
                {
                    calendarDate = forSelectedWeekDay.ToString("yyyy-MM-d")
                });
            await originalRequest;
            var result = ResultExtensions.ConstructResultObject<IEnumerable<AvailableShift>, global::PELDAVIK.WFM.API.Public.MyAvailableShifts.GetMyAvailableShiftsResponse>(originalRequest, _peldavikVersionService.Version);

            if (result.Success)
            {
                // The null-conditional chain also covers a null Result on the task. The private
                // listing route instead checks Object and data explicitly.
                if (originalRequest.Result?.Object?.data != null)
                {
                    result.Object = originalRequest.Result.Object.data.Select(x => new AvailableShift(x)).ToList();
                }
            }
            return result;
        }

        private async Task<Result<AvailableShift>> PickupAvailableShift_Private(ISiestaClient client, string nativeSiteID, string forShiftID)
        {
            var request = client.Put<AcceptUnfilledShiftResponse>(
                new AcceptUnfilledShiftRequest { siteId = nativeSiteID, shiftId = forShiftID });
            await request;
            var result = ResultExtensions.ConstructResultObject<AvailableShift, AcceptUnfilledShiftResponse>(request, _peldavikVersionService.Version);

            // The checks short-circuit, so data is read only after Success and a non-null Object.
            // A failed PUT returns whatever ConstructResultObject produced.
            if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
            {
                result.Object = new AvailableShift(request.Result.Object.data);
            }

            return result;
        }

        private async Task<Result<AvailableShift>> PickupAvailableShift_Public(ISiestaClient client, string forShiftID)
        {
            // Same shape as the private pickup but without siteId, so the caller's nativeSiteID is
            // dropped on this route.
            var request = client.Put<global::PELDAVIK.WFM.API.Public.MyAvailableShifts.PickupAvailableShiftResponse>(
                new global::PELDAVIK.WFM.API.Public.MyAvailableShifts.PickupAvailableShiftRequest { shiftId = forShiftID });
            await request;
            var result = ResultExtensions.ConstructResultObject<AvailableShift, global::PELDAVIK.WFM.API.Public.MyAvailableShifts.PickupAvailableShiftResponse>(request, _peldavikVersionService.Version);

            // The same short-circuit order as the private pickup keeps a successful response with
            // no data from replacing the Object that ConstructResultObject set.
            if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
            {
                result.Object = new AvailableShift(request.Result.Object.data);
            }

            return result;
        }
        #endregion
    }
}

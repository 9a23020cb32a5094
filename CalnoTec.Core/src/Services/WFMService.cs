/*
 * Turns finished REST replies from the WFMPlus API into Result objects and reads cached values for
 * derived service classes. ConstructResultObject passes the reply task to ParseWFMResponse. That
 * method first lets ParseResponseAsWFMError rewrite an unhandled-content reply in place, then
 * fills the Result from the transport outcome or the message. The cache store is resolved from the
 * TinyIoC container on first use and kept for later reads.
 */
using System;
using System.Threading.Tasks;
using Consortium.Client.Core;
using Siesta;
using Xamarin.Essentials;
using PELDAVIK.WFM.API;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using PELDAVIK.WFM.API.Common;
using Result = PELDAVIK.WFM.API.Common.Result;
using System.Runtime.Serialization.Json;
using Consortium.App.Core;
using Consortium.Client.Core.Extensions;
using JWT;
using WFMPlus.API;
using Xamarin.Auth;
using Newtonsoft.Json;
using Akavache;
using Consortium.Client.Core.Utility;
using Newtonsoft.Json.Linq;
using TinyIoC;

namespace CalnoTec.Core.Services
{
	/// <summary>
	/// Counterpart of PELDAVIKService for WFMPlus replies. Success comes from the message's Success flag
	/// rather than a numeric status.
	/// </summary>
	public abstract class WFMService
    {
		/// <summary>
		/// Resolved lazily by ReturnCacheResultAsync and reused afterwards.
		/// </summary>
		protected ICacheStore m_cache;

		/// <summary>
		/// Builds the same key as PELDAVIKService, so both services share cache entries for a user.
		/// Example: "a1" + "7" + "bob" gives "A17BOB".
		/// </summary>
		public string GetUserCacheKeyComponent(Site site, string username)
		{
			return (site.nativeId + site.siteId + username).ToUpper();
		}

        /// <summary>
        /// A reply task that has not finished is not awaited. It is reported as a REST failure with
        /// the UnknownError code.
        /// </summary>
        private void ParseWFMResponse<ResponseType>(Task<RestReply<ResponseType>> wfmResponseOperation, ref Result result) where ResponseType : WFMMessageBase, new()
        {
            if (wfmResponseOperation.IsCompleted)
            {
                // An unhandled-content reply is rewritten before the reply is read, so it reaches
                // the message branch below instead of the REST failure branch.
                if (wfmResponseOperation.Result.Code == (int)RestError.UnhandledContent)
                {
                    ParseResponseAsWFMError<ResponseType>(wfmResponseOperation);
                }
                var reply = wfmResponseOperation.Result;
                if (!reply.Success)
                {
                    // On a transport failure the reply's own message and code are kept. No error
                    // body is parsed here.
                    result.Message = reply.Message;
                    result.Code = reply.Code;
                    result.ErrorSource = "REST";
					result.Success = false;
                }
                else
                {
                    if (!reply.Object.Success)
                    {
                        // Nothing beyond the flag is read from the message, so every failed
                        // message gets this fixed text and code 999.
                        result.Message = "Unknown Error";
                        result.Code = 999;
                        result.ErrorSource = "WFMPLUS";
						result.Success = false;
                    }
                    else
                    {
                        // On success Message and Code keep their defaults; only the source and
                        // flag are set.
                        result.ErrorSource = "WFMPLUS";
						result.Success = true;
                    }
                }
            }
            else
            {
                result.Message = "Operation failed";
                result.Code = (int)RestError.UnknownError;
                result.ErrorSource = "REST";
				result.Success = false;
            }
        }

        /// <summary>
        /// Fills a fresh Result from the reply. The reply's typed payload is not copied in.
        /// </summary>
        protected Result ConstructResultObject<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation) where ResponseType : WFMMessageBase, new()
        {
            Result result = new Result {};
            ParseWFMResponse<ResponseType>(peldavikResponseOperation, ref result);
            return result;
        }
        /// <summary>
        /// Uses the same parsing, then builds a Result&lt;ResultType&gt; from the filled Result.
        /// </summary>
        protected Result<ResultType> ConstructResultObject<ResultType, ResponseType>(Task<RestReply<ResponseType>> wfmResponseOperation) where ResponseType : WFMMessageBase, new()
        {
            Result result = new Result {};
            ParseWFMResponse<ResponseType>(wfmResponseOperation, ref result);
            var resultObject = new Result<ResultType>(result);
            return resultObject;
        }

        /// <summary>
        /// Replaces the reply's Object with a new ResponseType marked Success true and sets the
        /// code to 200, without reading the body. The reply then passes through ParseWFMResponse as
        /// a successful WFMPlus message.
        /// </summary>
        private void ParseResponseAsWFMError<ResponseType>(Task<RestReply<ResponseType>> wfmResponseOperation) where ResponseType : WFMMessageBase, new()
        {
            try
            {
                wfmResponseOperation.Result.Object = new ResponseType();
                wfmResponseOperation.Result.Object.Success = true;
                wfmResponseOperation.Result.Code = 200;
            }
            catch(Exception e)
            {
                TinyIoCContainer.Current.Resolve<ILogger>().Error("Unable to parse WFMPlus error response.", e);
                AppCenterService.ExceptionHandled(e, null);
            }
        }

          /// <summary>
          /// Unlike PELDAVIKService, this calls Get without checking Contains first, so a missing key
          /// depends on how the cache store's Get treats absent keys. The callback always receives
          /// Success true.
          /// </summary>
          protected async Task ReturnCacheResultAsync<T>(Action<CachableResult<T>> callback, string key) where T : class
        {

            if(m_cache == null)
            {
                m_cache = TinyIoC.TinyIoCContainer.Current.Resolve<ICacheStore>();
            }

            var result = new CachableResult<T>();

            result.CacheStatus = CacheType.Cached;

            var cacheResult = await m_cache.Get<T>(key);
            if (cacheResult == null)
            {
                result.Success = true;
            }
            else
            {
                result.Object = cacheResult;
                result.Success = true;
            }

            // With a null callback the lookup still runs and the result is discarded.
            callback?.Invoke(result);
        }
	}
}

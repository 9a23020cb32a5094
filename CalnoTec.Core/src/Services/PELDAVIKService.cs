/*
 * Turns finished REST replies from the PELDAVIK API into Result objects and reads cached values
 * for derived service classes. ConstructResultObject hands the reply task to
 * ParsePELDAVIKResponse. That method first lets ParseResponseAsPELDAVIKError rewrite an
 * unhandled-content reply in place, then fills the Result from either the transport failure or the
 * message's status. SafeHandle2018APIResult handles replies whose body is a raw JSON string
 * instead. The cache store and version service are resolved lazily from the TinyIoC container and
 * kept in fields for later calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Siesta;
using Xamarin.Essentials;
using PELDAVIK.WFM.API;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using PELDAVIK.WFM.API.Common;
using Result = PELDAVIK.WFM.API.Common.Result;
using System.Runtime.Serialization.Json;
using JWT;
using Xamarin.Auth;
using Consortium.Client.Core.Extensions;
using Newtonsoft.Json;
using Akavache;
using Consortium.Client.Core.Utility;
using Newtonsoft.Json.Linq;
using PELDAVIK.WFM.API.Services;
using PELDAVIK.WFM.API.Services.Abstract;
using TinyIoC;

namespace CalnoTec.Core.Services
{
	/// <summary>
	/// This is a base class that holds utility methods used to parse responses from the PELDAVIK API.
	/// This base class cannot be instantiated on its own.
	/// </summary>
	public abstract class PELDAVIKService
    {
		/// <summary>
		/// Resolved from the container on the first GetCacheResult call while still null, then
		/// reused for every later lookup.
		/// </summary>
		protected ICacheStore m_cache;

		protected IJDAVersionService m_versionService;
		/// <summary>
		/// Resolves the version service on first read and keeps it in m_versionService. Its Version
		/// decides whether ParsePELDAVIKResponse reads a structured error body from a failed reply.
		/// </summary>
		public IJDAVersionService VersionService 
		{
			get 
			{
				if(m_versionService == null)
				{
					m_versionService = TinyIoCContainer.Current.Resolve<IJDAVersionService>();
				}
				return m_versionService;
			}
		}

		/// <summary>
		/// Concatenates nativeId, siteId and username with no separator and uppercases the whole.
		/// For example, nativeId "n2", siteId "5" and username "Ann" give "N25ANN". A null username
		/// adds nothing to the string.
		/// </summary>
		public string GetUserCacheKeyComponent(Site site, string username)
		{
			return (site.nativeId + site.siteId + username).ToUpper();
		}
                    
        /// <summary>
        /// Fills the caller's Result from a reply task. The task is not awaited, so the caller must
        /// pass one that has already finished.
        /// </summary>
        private void ParsePELDAVIKResponse<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation, ref Result result) where ResponseType : PELDAVIKMessageBase, new()
        {
            if(peldavikResponseOperation.IsCompleted)
            {
                // A -6 reply has its error body rewritten into the reply itself as code 200 with a
                // typed Object. The reply is read only after this step, so such a reply goes
                // through the PELDAVIK status branch instead of the REST failure branch.
                if(peldavikResponseOperation.Result.Code == (int)RestError.UnhandledContent)
                {
                    ParseResponseAsPELDAVIKError<ResponseType>(peldavikResponseOperation);
                }
                var reply = peldavikResponseOperation.Result;
                if(!reply.Success)
                {
                    // On a transport failure the reply's own message and code are kept, unless a
                    // structured error body below replaces them.
                    result.Message = reply.Message;
                    result.Code = reply.Code;
                    result.ErrorSource = "REST";
					result.Success = false;
					try
					{
						// The body is read as a PELDAVIKErrorInstance only when the API version is
						// 5 or higher and content exists; version 4, for example, skips it. A body
						// that deserializes to null leaves the REST values in place.
						if((int)VersionService.Version >= 5 && peldavikResponseOperation.Result.Content != null)
						{
							string content = Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content,
																	0,
																	peldavikResponseOperation.Result.Content.Length); 
							var errInstance = JsonConvert.DeserializeObject<PELDAVIKErrorInstance>(content);
							if(errInstance != null)
							{
								result.Message = errInstance.UserMessage;
								result.DevMessage = errInstance.DevMessage;
								result.ErrorCode = errInstance.ErrorCode;
								result.ErrorSource = "PELDAVIK_INSTANCE";
							}
						}
					}
					catch(Exception e)
					{
						// A decoding or parsing failure is reported and logged but not rethrown,
						// so the Result still carries the REST failure set above.
						AppCenterService.ExceptionHandled(e, null);
						TinyIoCContainer.Current.Resolve<ILogger>().Error("Unable to parse PELDAVIK Instance error response.", e);
					}
                }
                else
                {
                    // The transport succeeded, so the message's own status decides the outcome: 0
                    // means success and anything else is a PELDAVIK error.
                    if(reply.Object.status != 0)
                    {
                        // A nonzero status with no message gets "Unknown Error". The status
                        // itself, for example 3, becomes the Result code.
                        result.Message = reply.Object.message ?? "Unknown Error";
                        result.Code = reply.Object.status;
                        result.ErrorSource = "PELDAVIK";
						result.Success = false;
                    }
                    else
                    {
                        // On status 0 the message passes through unchanged, even when it is null.
                        result.Message = reply.Object.message;
                        result.Code = reply.Object.status;
                        result.ErrorSource = "PELDAVIK";
						result.Success = true;
                    }
                }
            }
            else
            {
                // An unfinished task is reported as a generic REST failure with the UnknownError
                // code.
                result.Message = "Operation failed";
                result.Code = (int)RestError.UnknownError;
                result.ErrorSource = "REST";
				result.Success = false;
            }
        }

        /// <summary>
        /// Builds an empty Result and lets ParsePELDAVIKResponse fill it. Only the status fields
        /// are set, and the reply's typed payload is not copied in.
        /// </summary>
        protected Result ConstructResultObject<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation) where ResponseType : PELDAVIKMessageBase, new()
        {
            Result result = new Result {};
            ParsePELDAVIKResponse<ResponseType>(peldavikResponseOperation, ref result);
            return result;
        }

		/// <summary>
		/// Handles replies whose body is a JSON string. On failure the body is read as a
		/// PELDAVIKErrorInstance, and its ErrorCode and DevMessage go into Message and DevMessage.
		/// On success the body is deserialized to T. Success always mirrors the transport flag, so
		/// a T that fails to parse leaves Object null while Success stays true.
		/// </summary>
		protected Result<T> SafeHandle2018APIResult<T>(RestReply<string> requestResult) where T : class
		{
			Result<T> result = new Result<T>();

			result.Success = requestResult.Success;
			if(!requestResult.Success)
			{
				PELDAVIKErrorInstance instance = null;
				try
				{
					// An unparsable error body is logged and leaves instance null, so Message and
					// DevMessage stay unset.
					instance = JsonConvert.DeserializeObject<PELDAVIKErrorInstance>(requestResult.Object);
				}
				catch(Exception e)
				{
					AppCenterService.ExceptionHandled(e, null);
					TinyIoCContainer.Current.Resolve<ILogger>().Error(string.Format("Unable to parse PELDAVIK Instance error response {0}",e));
				}
				if(instance != null)
				{
					result.Message = instance.ErrorCode;
					result.DevMessage = instance.DevMessage;
				}
			}
			else
			{
				try 
				{
					result.Object = JsonConvert.DeserializeObject<T>(requestResult.Object);
				}
				catch(Exception e)
				{
					AppCenterService.ExceptionHandled(e, null);
					TinyIoCContainer.Current.Resolve<ILogger>().Error(string.Format("Unable to parse PELDAVIK response of type {0} Exception {1}",typeof(T),e));
				}
			}
			return result;
		}


        /// <summary>
        /// Uses the same parsing as the single-type overload, then builds a
        /// Result&lt;ResultType&gt; from the filled Result.
        /// </summary>
        protected Result<ResultType> ConstructResultObject<ResultType, ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation) where ResponseType : PELDAVIKMessageBase, new()
        {
            Result result = new Result {};
            ParsePELDAVIKResponse<ResponseType>(peldavikResponseOperation, ref result);
            var resultObject = new Result<ResultType>(result);
            return resultObject;
        }

        /// <summary>
        /// Rewrites an unhandled-content reply in place. The body is read as a PELDAVIKMessage
        /// carrying a PELDAVIKError, and its header fields are copied into a new ResponseType with
        /// the error data in Error. The code then becomes 200, so the caller's status check decides
        /// the outcome. Any exception, including one from null content or a body that parses to
        /// null, is logged and swallowed.
        /// </summary>
        private void ParseResponseAsPELDAVIKError<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation) where ResponseType : PELDAVIKMessageBase, new()
        {
            try
            {
                var content = Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content, 
                                                     0, 
                                                     peldavikResponseOperation.Result.Content.Length);
                var peldavikMessage = JsonConvert.DeserializeObject<PELDAVIKMessage<PELDAVIKError>>(content);
                peldavikResponseOperation.Result.Object = new ResponseType();
                peldavikResponseOperation.Result.Object.appStatus = peldavikMessage.appStatus;
                peldavikResponseOperation.Result.Object.count = peldavikMessage.count;
                peldavikResponseOperation.Result.Object.message = peldavikMessage.message;
                peldavikResponseOperation.Result.Object.status = peldavikMessage.status;
                peldavikResponseOperation.Result.Object.type = peldavikMessage.type;
                peldavikResponseOperation.Result.Object.Error = peldavikMessage.data;
                // Set only after every field is copied, so a failure earlier in the block leaves
                // the reply's original code.
                peldavikResponseOperation.Result.Code = 200;
            }
            catch(Exception e)
            {
				AppCenterService.ExceptionHandled(e, null);
				TinyIoCContainer.Current.Resolve<ILogger>().Error("Unable to parse PELDAVIK error response.", e);
            }
        }

        /// <summary>
        /// Checks Contains before calling Get for the key. Each returned result has Success true
        /// and CacheStatus Cached. Object is set only for a non-null stored value, so a missing key
        /// and a stored null look the same to the caller.
        /// </summary>
        protected async Task<CachableResult<T>> GetCacheResult<T>(String key) where T : class
        {

            if(m_cache ==null)
            {
                m_cache = TinyIoC.TinyIoCContainer.Current.Resolve<ICacheStore>();
            }

            var result = new CachableResult<T>();

            result.CacheStatus = CacheType.Cached;
            var cacheContains = await m_cache.Contains(key);
            if (cacheContains == true)
            {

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
            }
            else
            {
                result.Success = true;
            }
            return result;
        }

        /// <summary>
        /// Awaits GetCacheResult and hands its result to the callback. With a null callback the
        /// lookup still runs and the result is discarded.
        /// </summary>
        protected async Task ReturnCacheResultAsync<T>(Action<CachableResult<T>> callback, string key) where T : class
        {
            CachableResult<T> result;
			var t = await GetCacheResult<T>(key);
			result = t;
            callback?.Invoke(result);
        }
	}
}

/*
 * Extends Result<T> with a CacheStatus flag that tells whether the data came from a cache; new
 * results default to Current.
 */
using System;
using Siesta;

namespace PELDAVIK.WFM.API.Common
{
    public class CachableResult<T> : Result<T>
    {
        public CacheType CacheStatus { get; set; }

        public CachableResult() : this(CacheType.Current) { }

        public CachableResult(CacheType initialStatus)
        {
            CacheStatus = initialStatus;
        }

        /// <summary>
        /// Copies every status field and Object from an existing result, and marks the copy Current
        /// whatever the source's status was.
        /// </summary>
        public CachableResult(Result<T> fromResult) : this(CacheType.Current)
        {
            Object = fromResult.Object;
            Code = fromResult.Code;
            ErrorCode = fromResult.ErrorCode;
            ErrorSource = fromResult.ErrorSource;
            Message = fromResult.Message;
            Success = fromResult.Success;
            Arguments = fromResult.Arguments;
            DevMessage = fromResult.DevMessage;
        }
    }
}

/*
 * Turns REST replies from the PELDAVIK service into Result objects, so callers read success, codes
 * and messages from one shape. ConstructResultObject passes a reply task to ParsePELDAVIKResponse,
 * which handles three cases: the task not yet finished, the transport failing, or the service
 * answering with its own status. When the transport fails, it tries three error body layouts in a
 * fixed order. The two SafeHandle methods deserialize either the typed payload or an error body
 * directly from the raw reply. JSON failures are caught and, where no fallback remains, reported
 * through the shared _exceptionReportingAction, which does nothing while unset.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Siesta;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Enums;
using System.Text;

namespace PELDAVIK.WFM.API.Common
{
    public static class ResultExtensions
    {
        /// <summary>
        /// Shared hook for reporting swallowed exceptions with a context message. Every call uses
        /// ?.Invoke, so while it is null they are silently dropped, and as a public static field
        /// one assignment applies to every caller.
        /// </summary>
        public static Action<Exception,string> _exceptionReportingAction;

        /// <summary>
        /// Builds a status-only result: Message, Code, ErrorCode and ErrorSource pass into
        /// Result&lt;ResultType&gt; through its copy constructor, so Object stays at its default
        /// and the reply payload is not carried over.
        /// </summary>
        public static Result<ResultType> ConstructResultObject<ResultType,ResponseType>(this Task<RestReply<ResponseType>> peldavikResponseOperation, PELDAVIKVersion peldavikVersion)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            Result result = new Result();
            ParsePELDAVIKResponse(peldavikResponseOperation, peldavikVersion, ref result);
            return new Result<ResultType>(result);
        }

        /// <summary>
        /// Fills result in one of three exclusive branches. Example: a finished reply with
        /// transport success and Object.status 3 gives Success false, Code 3, ErrorSource PELDAVIK
        /// and the service message, or "Unknown Error" when that message is null.
        /// </summary>
        private static void ParsePELDAVIKResponse<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation, PELDAVIKVersion peldavikVersion, ref Result result)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            // Only a finished task is read, so reading Result here does not block; an unfinished
            // task falls to the code -2 branch below.
            if (peldavikResponseOperation.IsCompleted)
            {
                RestReply<ResponseType> response = peldavikResponseOperation.Result;

                // This is the transport's verdict; the service's own verdict is the status field
                // in the body, which the code treats as success only at 0.
                if (response.Success)
                {
                    if (response.Object.status == 0)
                    {
                        result.Message = response.Object.message;
                        result.Code = response.Object.status;
                        result.ErrorSource = ErrorSource.PELDAVIK;
                        result.Success = true;
                    }
                    else
                    {
                        result.Message = response.Object.message ?? "Unknown Error";
                        result.Code = response.Object.status;
                        result.ErrorSource = ErrorSource.PELDAVIK;
                        result.Success = false;
                    }
                }
                else
                {
                    // Start from the transport message and code with source REST. A parsed error
                    // body below replaces Message, ErrorCode and ErrorSource but keeps this Code.
                    result.Message = response.Message;
                    result.Code = response.Code;
                    result.ErrorSource = ErrorSource.REST;
                    result.Success = false;

                    Exception exception;
                    // The && chain stops at the first layout that parses, so the order public,
                    // private, obsolete sets precedence. Each attempt overwrites exception, so if
                    // all three fail only the obsolete attempt's exception is reported and the
                    // REST fields stay.
                    if (!TryParsePublicPELDAVIKError(peldavikResponseOperation, result, out exception) &&
                        !TryParsePrivatePELDAVIKError(peldavikResponseOperation, result, out exception) &&
                        !TryParseObsoletePELDAVIKError(peldavikResponseOperation, result, out exception))
                    {
                        _exceptionReportingAction?.Invoke(exception, "Unable to parse PELDAVIK Instance error response.");
                    }
                }
            }
            else
            {
                // Code -2 with source REST marks a reply task that had not completed when this
                // ran.
                result.Message = "Operation failed";
                result.Code = -2;
                result.ErrorSource = ErrorSource.REST;
                result.Success = false;
            }
        }

        /// <summary>
        /// Reads the raw body as UTF-8 JSON with an Errors list and uses only the first entry. A
        /// null body, a null deserialized object or a missing list all throw inside the try, so
        /// they return false and the next layout is tried.
        /// </summary>
        private static bool TryParsePublicPELDAVIKError<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation, Result result, out Exception exception)
                    where ResponseType : PELDAVIKMessageBase, new()
        {
            try
            {
                PELDAVIKPublicError peldavikError = JsonConvert.DeserializeObject<PELDAVIKPublicError>(Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content, 0, peldavikResponseOperation.Result.Content.Length));
                var errorMessage = peldavikError.Errors.FirstOrDefault();

                if (errorMessage == null || string.IsNullOrEmpty(errorMessage.ErrorCode))
                {
                    // Throwing sends a parsed but empty error down the same false path as a
                    // malformed body.
                    throw new Exception("Failed to parse Public PELDAVIK Error");
                }

                result.Message = errorMessage.UserMessage;
                result.ErrorCode = errorMessage.ErrorCode;
                result.ErrorSource = ErrorSource.PELDAVIK_ERROR_INSTANCE;
                exception = null;
                return true;

            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Second layout: one flat error object. It also copies DevMessage, and an empty ErrorCode
        /// counts as a parse failure.
        /// </summary>
        private static bool TryParsePrivatePELDAVIKError<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation, Result result, out Exception exception)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            try
            {
                PELDAVIKErrorInstance peldavikError = JsonConvert.DeserializeObject<PELDAVIKErrorInstance>(Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content, 0, peldavikResponseOperation.Result.Content.Length));

                if (peldavikError == null || string.IsNullOrEmpty(peldavikError.ErrorCode))
                {
                    throw new Exception("Failed to parse Public PELDAVIK Error");
                }

                result.Message = peldavikError.UserMessage;
                result.DevMessage = peldavikError.DevMessage;
                result.ErrorCode = peldavikError.ErrorCode;
                result.ErrorSource = ErrorSource.PELDAVIK_ERROR_INSTANCE;
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Last layout: the older envelope. It counts only when Error is present and message is
        /// non-empty, and ErrorCode becomes the numeric status as text, so status 5 gives "5".
        /// </summary>
        private static bool TryParseObsoletePELDAVIKError<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation, Result result, out Exception exception)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            try
            {
                PELDAVIKMessage<PELDAVIKError> peldavikError = JsonConvert.DeserializeObject<PELDAVIKMessage<PELDAVIKError>>(Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content, 0, peldavikResponseOperation.Result.Content.Length));

                if (peldavikError == null || peldavikError.Error == null || string.IsNullOrEmpty(peldavikError.message))
                {
                    throw new Exception("Failed to parse Osbolete PELDAVIK Error");
                }

                result.Message = peldavikError.message;
                result.ErrorCode = peldavikError.status.ToString();
                result.ErrorSource = ErrorSource.PELDAVIK_ERROR_INSTANCE;
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the reply's Object in place from an error envelope. It copies the header
        /// fields, moves data into Error and sets the reply Code to 200. If the body parses to
        /// null, Object has already been replaced with a fresh instance before the exception is
        /// reported.
        /// </summary>
        private static void ParseResponseAsPELDAVIKError<ResponseType>(Task<RestReply<ResponseType>> peldavikResponseOperation)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            try
            {
                PELDAVIKMessage<PELDAVIKError> message = JsonConvert.DeserializeObject<PELDAVIKMessage<PELDAVIKError>>(Encoding.UTF8.GetString(peldavikResponseOperation.Result.Content, 0, peldavikResponseOperation.Result.Content.Length));

                peldavikResponseOperation.Result.Object = new ResponseType();
                peldavikResponseOperation.Result.Object.appStatus = message.appStatus;
                peldavikResponseOperation.Result.Object.count = message.count;
                peldavikResponseOperation.Result.Object.message = message.message;
                peldavikResponseOperation.Result.Object.status = message.status;
                peldavikResponseOperation.Result.Object.type = message.type;
                peldavikResponseOperation.Result.Object.Error = message.data;
                peldavikResponseOperation.Result.Code = 200; // Success
            }
            catch (Exception ex)
            {
                _exceptionReportingAction?.Invoke(ex, "Unable to parse PELDAVIK error response.");
            }
        }

        /// <summary>
        /// This method converts a rest response into a Results Object that is always safe for client consumption.
        /// No null values are returned in case of error conditions, instead a fault object is serialized from
        /// within the REST reply, and passed back via the message member of the Result object for compatibility
        /// </summary>
        /// <returns>The safe2018API result.</returns>
        /// <param name="requestResult">Request result.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static Result<T> SafeHandle2018APIResult<T>(RestReply<string> requestResult) where T: class
        {
            // Success mirrors only the transport flag, so a payload that fails to deserialize
            // still leaves Success true with Object null.
            var returnResult = new Result<T>() { Success = requestResult.Success };

            if (!requestResult.Success)
            {
                PELDAVIKErrorInstance errObject = null;
                try
                {
                    // The error body is read from the reply's string Object, not from raw bytes as
                    // in the 2019 handler.
                    errObject = JsonConvert.DeserializeObject<PELDAVIKErrorInstance>(requestResult.Object);
                }
                catch (Exception ex)
                {
                    _exceptionReportingAction?.Invoke(ex, $"Unable to parse PELDAVIK response of type {typeof(T)} Exception {ex}");
                }

                if (errObject != null)
                {
                    // Message receives the error code rather than a user message. If the body did
                    // not parse, Message and DevMessage stay unset, and this method never fills
                    // Code or ErrorSource.
                    returnResult.Message = errObject.ErrorCode;
                    returnResult.DevMessage = errObject.DevMessage;
                }
            }
            else
            {
                try
                {
                    returnResult.Object = JsonConvert.DeserializeObject<T>(requestResult.Object);
                }
                catch (Exception ex)
                {
                    _exceptionReportingAction?.Invoke(ex, $"Unable to parse PELDAVIK response of type {typeof(T)} Exception {ex}");
                } 
            }
            return returnResult;
        }

        /// <summary>
        /// Blocks on the task through Result. It then reads the raw Content bytes as UTF-8 and
        /// expects the public layout with an Errors list.
        /// </summary>
        public static Result<ResponseType> SafeHandle2019APIResult<ResponseType>(Task<RestReply<ResponseType>> requestResult) where ResponseType : class
        {
            var returnResult = new Result<ResponseType>() { Success = requestResult.Result.Success };

            if (!requestResult.Result.Success)
            {
                PELDAVIKPublicError errObject = null;
                try
                {
                    errObject = JsonConvert.DeserializeObject<PELDAVIKPublicError>(Encoding.UTF8.GetString(requestResult.Result.Content, 0, requestResult.Result.Content.Length));
                }
                catch (Exception ex)
                {
                    _exceptionReportingAction?.Invoke(ex, $"Unable to parse PELDAVIK response of type {typeof(ResponseType)} Exception {ex}");
                }

                if (errObject != null)
                {
                    // If Errors is missing or empty, nothing beyond Success false is set.
                    // Otherwise the first entry's ErrorCode fills both Message and ErrorCode.
                    var firstError = errObject.Errors?.FirstOrDefault();
                    if (firstError != null)
                    {
                        returnResult.Message = firstError.ErrorCode;
                        returnResult.ErrorCode = firstError.ErrorCode;
                        returnResult.ErrorSource = ErrorSource.PELDAVIK_ERROR_INSTANCE;
                    }
                }
            }
            else
            {
                try
                {
                    // The payload is deserialized again from the raw bytes rather than taken from
                    // the reply's typed Object.
                    var data = Encoding.UTF8.GetString(requestResult.Result.Content, 0, requestResult.Result.Content.Length);
                    returnResult.Object = JsonConvert.DeserializeObject<ResponseType>(data);
                }
                catch (Exception ex)
                {
                    _exceptionReportingAction?.Invoke(ex, $"Unable to parse PELDAVIK response of type {typeof(ResponseType)} Exception {ex}");
                }
            }
            return returnResult;
        }
    }
}

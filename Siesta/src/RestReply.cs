using System;
using System.Collections.Generic;

namespace Siesta
{
    /// <summary>
    /// The RestReply object encapsulates the response to the request, converting the response in to a statically typed object
    /// </summary>
    /// <typeparam name="T">The type of the generic</typeparam>
    public class RestReply<T> where T : class 
    {
        /// <summary>
        /// The Status Code associated with the request, this is typically the HTTP Status Code, but may return negative values if certain exceptions occur
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// The returned HttpResponseMessage headers as a dictionary of name/value pairs
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// The raw bytes of the request or null if there where ether no body or an error occurred
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// The deserialized response object, or Null if the request failed
        /// </summary>
        public T Object { get; set; }

        /// <summary>
        /// If the request failed, this property holds the Exception Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The time it took Siesta to make your request, to include any queuing times, etc. Can be used in conjunction with the logging system to track mysterious delays.
        /// </summary>
        public int ResponseMs { get; set; }

        /// <summary>
        /// true if the result was cancelled, false if not
        /// </summary>
        public bool IsCancelled { get { return Code == (int)RestError.Cancelled; } }

        /// <summary>
        /// true if the status code for the response as a successful one, false if not.
        /// </summary>
        public bool Success { get { return Code >= 200 && Code < 300; } }

        /// <summary>
        /// The returned media type from the request if supplied by the backend.
        /// </summary>
        public string MediaType
        {
            get
            {
                // Starts empty so that when no headers are present the split below yields an empty
                // media type rather than throwing.
                var type = "";
                if (Headers != null)
                {
					// Dictionary lookups are case sensitive by default, so only these two exact
					// spellings are found; a header stored as "Content-type" gives an empty
					// result.
					if(!Headers.TryGetValue("Content-Type", out type))
					{
						// A failed TryGetValue sets type to null, which the check below turns into
						// an empty string.
						Headers.TryGetValue("content-type", out type);
					}
                }

                // Reached with null when both lookups miss, because TryGetValue writes the default
                // value on failure.
                if (type == null)
                {
                    return string.Empty;
                }

                // trim off any additional content associated with the media type e.g. charset
                return type.Split(new char[] { ';' })[0].Trim();
            }
        }

        /// <summary>
        /// Sets the RestReply to be in the Cancelled state.
        /// </summary>
        /// <param name="ex">The exception the caused the cancellation.</param>
        /// <returns>The modified RestReply object.</returns>
        public RestReply<T> SetCanceled(Exception ex)
        {
            // Uses RestError.Cancelled so IsCancelled becomes true; the instance method prefixes
            // "Operation Cancelled" while the static factories use lower case "Operation cancelled".
            this.Message = "Operation Cancelled: " + ex.Message;
            this.Code = (int)RestError.Cancelled;
            return this;
        }

        /// <summary>
        /// Sets the RestReply to be in the TimedOut state.
        /// </summary>
        /// <param name="ex">The exception the caused the timeout.</param>
        /// <returns>The modified RestReply object.</returns>
        public RestReply<T> SetTimedOut(Exception ex)
        {
            this.Message = "Operation Timedout: " + ex.Message;
            // Any negative code makes Success false, since Success only accepts 200 to 299.
            this.Code = (int)RestError.Timeout;
            return this;
        }

        /// <summary>
        /// Sets the RestReply to be in the Error state.
        /// </summary>
        /// <param name="ex">The exception that caused the error.</param>
        /// <returns>The RestReply instance.</returns>
        public RestReply<T> SetUnknownError(Exception ex)
        {
            this.Message = "Unknown Error: " + ex.Message;
            // Unlike the other states there is no static factory for this one.
            this.Code = (int)RestError.UnknownError;
            return this;
        }

        /// <summary>
        /// Sets the RestReply to be a cancelled state from the specified exception.
        /// </summary>
        /// <param name="ex">The exception within the cancelled request.</param>
        /// <returns>A RestReply instance in a cancelled state.</returns>
        public static RestReply<T> CreateCanceled(Exception ex)
        {
            return CreateCanceled("Operation cancelled: " + ex.Message);
        }

        /// <summary>
        /// Creates a cancelled RestReply object.
        /// </summary>
        /// <returns>RestReply object in cancelled state.</returns>
        public static RestReply<T> CreateCanceled()
        {
            return CreateCanceled("Operation cancelled");
        }

        /// <summary>
        /// Creates a cancelled RestReply object with the specified message.
        /// </summary>
        /// <param name="message">The cancel message.</param>
        /// <returns>A RestReply object in a cancelled state.</returns>
        public static RestReply<T> CreateCanceled(string message)
        {
            return CreateErrorReply(RestError.Cancelled, message);
        }

        /// <summary>
        /// Sets a rest reply to a time out state from the specified exception.
        /// </summary>
        /// <param name="ex">The exception within the timed out request.</param>
        /// <returns>A RestReply instance in a timedout state.</returns>
        public static RestReply<T> CreateTimedOut(Exception ex)
        {
            return CreateTimedOut("Operation timed out: " + ex.Message);
        }

        /// <summary>
        /// Creates a RestReply object in a timed out state.
        /// </summary>
        /// <returns>RestReply object in a timed out state.</returns>
        public static RestReply<T> CreateTimedOut()
        {
            return CreateTimedOut("Operation timed out");
        }

        /// <summary>
        /// Creates a RestReply in a time out state with the specified message.
        /// </summary>
        /// <param name="message">The timed out description.</param>
        /// <returns>A RestReply instance in a timed out state.</returns>
        public static RestReply<T> CreateTimedOut(string message)
        {
            return CreateErrorReply(RestError.Timeout, message);
        }

        /// <summary>
        /// Sets a rest reply to a max retries state from the specified exception.
        /// </summary>
        /// <param name="ex">The exception within the operation that hit the max retries.</param>
        /// <returns>A RestReply instance into a max retries state.</returns>
        public static RestReply<T> CreateMaxRetries(Exception ex)
        {
            return CreateMaxRetries("Operation hit max retries: " + ex.Message);
        }

        /// <summary>
        /// Creates RestReply object in a max retries state.
        /// </summary>
        /// <returns>RestReply object in the max retry state.</returns>
        public static RestReply<T> CreateMaxRetries()
        {
            return CreateMaxRetries("Operation hit max retries");
        }

        /// <summary>
        /// Sets a rest reply in a max retries state with the specified message.
        /// </summary>
        /// <param name="message">The description of the max retry state.</param>
        /// <returns>A RestReply instance in the max retry state.</returns>
        public static RestReply<T> CreateMaxRetries(string message)
        {
            return CreateErrorReply(RestError.MaxRetires, message);
        }

        /// <summary>
        /// Every factory goes through here, leaving Headers, Content and Object null and ResponseMs
        /// zero, so callers must handle null headers and body on error replies.
        /// </summary>
        public static RestReply<T> CreateErrorReply(RestError error, string message)
        {
            return new RestReply<T>
            {
                Message = message,
                Code = (int)error
            };
        }

        /// <summary>
        /// Sets a rest reply in a certificate pinning error state with the specified message.
        /// </summary>
        /// <param name="message">The description of the certificate error state.</param>
        /// <returns>A RestReply instance in the certificate pinning error state.</returns>
        public static RestReply<T> CreateSSLCertificatePinningError(string message)
        {
            // Same code as SetCertificatePinningError.
            return new RestReply<T>
                {
                    Message = message,
                    Code = (int)RestError.SSLError
                };
        }

        /// <summary>
        /// Casts a RestReply instance from one type to a new type. Returns a Restreply of the new type.
        /// </summary>
        /// <param name="f">The RestReply object to be cast.</param>
        /// <typeparam name="TResult">The new type the RestReply will be cast to.</typeparam>
        /// <returns>The new RestReply object of the casting type.</returns>
        public static RestReply<TResult> Cast<TResult>(RestReply<T> f) where TResult : class
        {
            // The 'as' cast yields null when the object is not a TResult, so the new reply can
            // report success with a null Object. Headers and Content are shared references, not
            // copies.
            return new RestReply<TResult>
                {
                    Code = f.Code,
                    Headers = f.Headers,
                    Content = f.Content,
                    Object = f.Object as TResult,
                    Message = f.Message,
                    ResponseMs = f.ResponseMs
                };
        }

        /// <summary>
        /// Sets a RestReply into a certificate pinning error state.
        /// </summary>
        /// <param name="message">The reasoning behind the cerificate error.</param>
        public RestReply<T> SetCertificatePinningError(string message)
        {
            // The message is stored as given, with no prefix, unlike the other Set methods.
            this.Message = message;
            this.Code = (int)RestError.SSLError;
            return this;
        }
    }
}

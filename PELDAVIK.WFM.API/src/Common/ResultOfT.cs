/*
 * Adds a typed Object to Result. The copy constructor takes the seven status fields from a plain
 * Result and leaves Object at its default.
 */
using System;
using Siesta;
using PELDAVIK.WFM.API.Common;

namespace PELDAVIK.WFM.API.Common
{
    public class Result<T> : Result
    {
        public T Object { get; set; }

        public Result(Result r)
        {
            this.ErrorSource = r.ErrorSource;
            this.Code = r.Code;
            this.Success = r.Success;
            this.Message = r.Message;
            this.Arguments = r.Arguments;
            this.ErrorCode = r.ErrorCode;
            this.DevMessage = r.DevMessage;
        }

        public Result()
        {
        }
    }
}

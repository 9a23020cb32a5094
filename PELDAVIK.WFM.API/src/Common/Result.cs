using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Common
{
    /// <summary>
    /// Status of a call as the services hand it back: Success, the code and message, and where an
    /// error came from (see ErrorSource).
    /// </summary>
    public class Result
    {
        public bool Success { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorSource { get; set; }
        public Dictionary<string, string> DevMessage { get; set; }
        public object Arguments { get; set; }
    }
}

/*
 * One error occurrence: its instance ID, user message, code, timestamp, a string-to-string
 * developer message map and untyped extra info.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKErrorInstance
    {
        public string ErrorInstanceID { get; set; }
        public string UserMessage { get; set; }
        public string ErrorCode { get; set; }
        public DateTime ErrorTimestamp { get; set; }
        public Dictionary<string, string> DevMessage { get; set; }
        public object MoreInfo { get; set; }
    }
}

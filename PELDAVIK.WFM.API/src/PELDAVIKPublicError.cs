/*
 * Error response that holds a sequence of messages, each with user text, developer text, a code
 * and extra info, all strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKPublicError
    {
        public IEnumerable<PELDAVIKPublicErrorMessage> Errors { get; set; }
    }

    public class PELDAVIKPublicErrorMessage
    {
        public string UserMessage { get; set; }
        public string DevMessage { get; set; }
        public string ErrorCode { get; set; }
        public string MoreInfo { get; set; }
    }
}

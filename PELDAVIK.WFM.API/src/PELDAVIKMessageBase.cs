/*
 * Status fields shared by every response envelope, plus a readable status text. Only status drives
 * IsSuccess and StatusText.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKMessageBase
    {
        public string message { get; set; }
        public int count { get; set; }
        public string appStatus { get; set; }
        public int status { get; set; }
        public string type { get; set; }

        /// <summary>
        /// Ignored by Json.NET, so it is never filled from the response and only holds what code
        /// assigns.
        /// </summary>
        [JsonIgnore]
        public PELDAVIKError Error { get; set; }

        /// <summary>
        /// Zero is the only success status; every other value, known or not, counts as failure.
        /// </summary>
        public bool IsSuccess { get { return status == 0; } }

        public string StatusText
        {
            get
            {
                switch (status)
                {
                    case 0:
                        {
                            return "Success";
                        }
                    case 1200:
                        {
                            return "Invalid username or password";
                        }
                    case 1201:
                        {
                            return "Password has expired";
                        }
                    case 1205:
                        {
                            return "Login count exceeded, please contact an administrator";
                        }
                    default:
                        {
                            // Unlisted codes combine the server message with the code; message
                            // "Timeout" and status 500 give "Timeout (500)".
                            return string.Format("{0} ({1})", message, status);
                        }
                }
            }
        }
    }
}

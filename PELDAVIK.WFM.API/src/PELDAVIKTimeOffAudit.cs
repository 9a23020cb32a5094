/*
 * Time-off audit entry that records a comment, status and timestamp along with author and subject
 * names. FullName chooses which name pair to display.
 */
using System;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKTimeOffAudit
    {
        public string Comment { get; set; }
        public string AuthorFirstName { get; set; }
        public string AuthorLastName { get; set; }
        public string AuthorID { get; set; }
        public string StatusCode { get; set; }
        public DateTime Timestamp { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }

        [JsonIgnore]
        public string FullName
        {
            // Author names win, then first and last names, then the nickname, else an empty
            // string. Only one non-empty half is needed for a pair, so AuthorFirstName "A" with no
            // last name returns "A " with a trailing space.
            get
            {
                if (!string.IsNullOrEmpty(AuthorFirstName) || !string.IsNullOrEmpty(AuthorLastName))
                {
                    return string.Format("{0} {1}", AuthorFirstName, AuthorLastName);
                }
                else if (!string.IsNullOrEmpty(FirstName) || !string.IsNullOrEmpty(LastName))
                {
                    return string.Format("{0} {1}", FirstName, LastName);
                }
                else if (!string.IsNullOrEmpty(NickName))
                {
                    return string.Format("{0}", NickName);
                }

                return string.Empty;
            }
            // Assignments are discarded; the value is always computed from the name fields.
            set { }
        }
    }
}

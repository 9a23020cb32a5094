/*
 * Minimal time-off entry with an optional employee ID, start, end and status code.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKTimeOffPeerRequest
    {
        public Nullable<int> EmployeeID { get; set; }
        public DateTime End { get; set; }
        public DateTime Start { get; set; }
        public string StatusCode { get; set; }

    }
}

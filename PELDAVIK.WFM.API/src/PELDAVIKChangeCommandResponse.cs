/*
 * Result of a change command: a result code, an error message, error details, warnings, and the
 * tickets that were resolved to new IDs. Members typed object keep whatever JSON arrives as
 * Json.NET tokens.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKChangeCommandResponse
    {
        public string ErrorMessage { get; set; }
        public int ResultCode { get; set; }
        public PELDAVIKResolvedTicket[] ResolvedTickets { get; set; }
        public object[] Warnings { get; set; }
        public PELDAVIKErrorDetail[] Errors { get; set; }
    }

    public class PELDAVIKResolvedTicket
    {
        public int Ticket { get; set; }
        /// <summary>
        /// NewID and NewID_int are filled independently from their own JSON members.
        /// </summary>
        public long NewID { get; set; }
        public int NewID_int { get; set; }
    }

    public class PELDAVIKErrorDetail
    {
        public int Value { get; set; }

        public object Arguments { get; set; }
        public string Type { get; set; }
        public string ExceptionClassName { get; set; }
        public string CollectionType { get; set; }
    }
}

/*
 * Result returned for processed change commands: a ResultCode, error text, error and warning
 * entries, and resolved tickets each pairing a Ticket with a NewID.
 */
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKProcessingResult
    {
        #region Nested Classes
        public class ErrorOrWarning
        {
            /// <summary>
            /// Arguments and Value are untyped objects, so callers must inspect or cast them at
            /// runtime.
            /// </summary>
            public object Arguments { get; set; }
            public string CollectionType { get; set; }
            public string Type { get; set; }
            public object Value { get; set; }

        }
        #endregion

        #region Public properties
        public string DetailedErrorMessage { get; set; }
        public string ErrorMessage { get; set; }
        public PELDAVIKProcessingResult.ErrorOrWarning[] Errors { get; set; }
        public IEnumerable<PELDAVIKProcessingResult.ResolvedTicket> ResolvedTickets { get; set; }
        public PELDAVIKProcessingResult.Codes ResultCode { get; set; }
        public PELDAVIKProcessingResult.ErrorOrWarning[] Warnings { get; set; }
        #endregion

        #region Nested Classes
        public class ResolvedTicket
        {
            public int NewID { get; set; }
            public int Ticket { get; set; }
        }
        #endregion
        #region Nested Enumerations
        /// <summary>
        /// Explicit values put OK at 0, so a default-constructed result reads as OK until
        /// ResultCode is set.
        /// </summary>
        public enum Codes
        {
            OK = 0,
            ValidationFailed = 1,
            UnexpectedError = 2
        }
        #endregion
    }
}

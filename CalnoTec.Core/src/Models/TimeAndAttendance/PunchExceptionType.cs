/*
 * Bit-flag punch exceptions in which each non-zero value is a distinct power of two, so several
 * can be combined with |.
 */
using System;

namespace CalnoTec.Core.Models.TimeAndAttendance
{
    [Flags]
    public enum PunchExceptionType
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value; test for no exceptions by comparing
        /// with None instead.
        /// </summary>
        None = 0,
        InEarly = 1,
        OutEarly = 2,
        InLate = 4,
        OutLate = 8,
        Unknown = 16,
        Ignore = 32,
        MissingOut = 64,
        Other = 128,
        // The names the manager's punch-time converter uses.
        EarlyIn = InEarly,
        LateOut = OutLate,
    }
}

/*
 * Filters employee shifts by a case-insensitive substring search over the employee's first name or
 * nickname, last name, the shift's primary job and its job transfers. FilterBy builds the
 * predicate, and its two private helpers guard against a missing shift or transfer list so those
 * parts simply fail to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CalnoTec.Core.Models.Schedule;


namespace CalnoTec.Core.Extensions
{
    public static class EmployeeShiftExtensions
    {
        /// <summary>
        /// Returns null for a null list; otherwise an employee shift matches on first name or
        /// nickname, last name, primary job or any job transfer.
        /// </summary>
        public static IEnumerable<EmployeeShift> FilterBy(this List<EmployeeShift> employeeShifts, string searchText)
        {
            if (employeeShifts == null)
            {
                return null;
            }

            // The Where is deferred, so nothing is matched until the result is enumerated; the `==
            // true` turns a missing Employee into a non-match instead of a null.
            return employeeShifts.Where(employeeShift =>
                employeeShift.Employee?.GetNameOrNickName().Contains(searchText, StringComparison.OrdinalIgnoreCase) == true ||
                employeeShift.Employee?.LastName.Contains(searchText, StringComparison.OrdinalIgnoreCase) == true ||
                GetJobName(employeeShift.Shift).Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                HasAnyMatchingJobTransfers(searchText, employeeShift, StringComparison.OrdinalIgnoreCase)
            );
        }
        /// <summary>
        /// A null shift and a null or empty transfer list both give false; one transfer that
        /// contains the text is enough for true.
        /// </summary>
        private static bool HasAnyMatchingJobTransfers(string searchText, EmployeeShift employeeShift, StringComparison stringComparison)
        {
            if (employeeShift.Shift == null)
            {
                return false;
            }

            return employeeShift.Shift.JobTransfers.IsNullOrEmpty() == false
                && employeeShift.Shift.JobTransfers.Any(
                    job => job.Contains(searchText, stringComparison));
        }

        private static string GetJobName(ShiftSummary shift)
        {
            // A missing shift or primary job becomes an empty string, so the Contains call in
            // FilterBy never runs on null.
            return shift?.PrimaryJob ?? string.Empty;
        }
    }
}

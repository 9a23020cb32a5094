/*
 * Filters employee details by a search query, case-insensitively, on the shown first name (the
 * nickname if set), the last name or the primary job name.
 */
using System.Collections.Generic;
using System.Linq;

using CalnoTec.Core.Extensions;
using CalnoTec.Core.Models.Employee;

namespace CalnoTec.Core.Extensions
{
    public static class EmployeeDetailsExtentions
    {
        public static IEnumerable<EmployeeDetails> FilterBy(this IEnumerable<EmployeeDetails> employeeDetailsList, string query)
        {
            var comparison = System.StringComparison.OrdinalIgnoreCase;
            if (employeeDetailsList == null)
            {
                // A null list yields null, not an empty sequence.
                return null;
            }
            // Contains here is the StringExtensions overload, so a null or empty query keeps every
            // employee. The filter runs lazily, on enumeration.
            return employeeDetailsList.Where(employeeDetails =>
                employeeDetails.GetNameOrNickName().Contains(query, comparison) ||
                employeeDetails.LastName.Contains(query, comparison) ||
                (employeeDetails.PrimaryJobName ?? string.Empty).Contains(query, comparison));
        }
    }
}

/*
 * Filters holiday requests by search text, keeping each one whose employee first, second or nick
 * name, or primary job, contains the text case-insensitively.
 */
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.Models.Holiday;

namespace CalnoTec.Core.Extensions
{
    public static class HolidayRequestExtensions
    {
        public static IEnumerable<HolidayRequest> FilterBy(this IList<HolidayRequest> holidayRequests, string searchText)
        {
            if (holidayRequests == null)
            {
                // A null list returns null.
                return null;
            }

            // Each field becomes an empty string first, so a null field just fails to match. A
            // null or empty search text keeps every request, through the StringExtensions Contains
            // overload. Evaluated lazily.
            return holidayRequests.Where(holidayRequest =>
                holidayRequest.EmployeeFirstName.ToEmptyIfNull().Contains(searchText, System.StringComparison.OrdinalIgnoreCase)
                || holidayRequest.EmployeeSecondName.ToEmptyIfNull().Contains(searchText, System.StringComparison.OrdinalIgnoreCase)
                || holidayRequest.EmployeeNickName.ToEmptyIfNull().Contains(searchText, System.StringComparison.OrdinalIgnoreCase)
                || holidayRequest.EmployeePrimaryJob.ToEmptyIfNull().Contains(searchText, System.StringComparison.OrdinalIgnoreCase)
            );
        }
    }
}

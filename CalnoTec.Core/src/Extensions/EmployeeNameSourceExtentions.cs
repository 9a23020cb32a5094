/*
 * Picks the name to show for an employee: the nickname when it is non-empty, otherwise the first
 * name. A null employee gives an empty string.
 */
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Extensions
{
    public static class EmployeeNameSourceExtentions
    {
        public static string GetNameOrNickName(this IEmployeeNameSource employee)
        {
            if (employee == null)
            {
                return string.Empty;
            }

            return !string.IsNullOrEmpty(employee.NickName) ? employee.NickName : employee.FirstName;
        }
    }
}

using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Extensions;

namespace CalnoTec.Core.Converters
{
    /// <summary>
    /// Formats an employee's name; the parameter is the format, whose slots are {0} the name or
    /// nickname, {1} the first name, {2} the last name and {3} the attribute suffix.
    /// </summary>
    public class EmployeeNameConverter : BindingValueConverter<IEmployeeNameSource, string>
    {
        const string DefaultFormat = "{2}, {0}{3}";

        protected override string Convert(IEmployeeNameSource source, object parameter)
        {
            if (source == null)
            {
                return string.Empty;
            }
            var format = parameter as string ?? DefaultFormat;
            return string.Format(format, source.GetNameOrNickName(), source.FirstName, source.LastName, source.AttributeSuffix);
        }
    }
}

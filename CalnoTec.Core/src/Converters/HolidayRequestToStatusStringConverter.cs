using Consortium.Client.Core;
using CalnoTec.Core.Models.Holiday;
using TinyIoC;

namespace CalnoTec.Core.Converters
{
    /// <summary>
    /// The localised status of a time-off request, from the string "timeoff_status_" and the
    /// status name in lower case.
    /// </summary>
    public class HolidayRequestToStatusStringConverter : BindingValueConverter<HolidayRequest, string>
    {
        public string Convert(HolidayRequest request)
        {
            return Convert(request, null);
        }

        protected override string Convert(HolidayRequest source, object parameter)
        {
            if (source == null)
            {
                return string.Empty;
            }
            var localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            return localiser.Get("timeoff_status_" + source.RequestStatus.ToString().ToLowerInvariant());
        }
    }
}

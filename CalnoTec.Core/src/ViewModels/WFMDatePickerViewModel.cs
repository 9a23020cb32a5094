/*
 * Date picker view model that also exposes a Locale string, read from the localised
 * "time_picker_locale" entry at construction, for the view to bind.
 */
using Consortium.Controls.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    public class WFMDatePickerViewModel : DatePickerViewModel
    {
        private string m_locale;

        public string Locale
        {
            get
            {
                return m_locale;
            }
            set
            {
                m_locale = value;
                RaisePropertyChanged(() => Locale);
            }
        }

        public WFMDatePickerViewModel(IMobileDevice device, IStringService localiser): base(device, localiser)
        {
            Locale = localiser.Get("time_picker_locale");
        }
    }
}

/*
 * Exposes the device's default Java locale as a language, a region and a combined tag.
 */
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    public class DroidLocaleService : ILocaleService
    {
        public string Language
        {
            get
            {
                return Java.Util.Locale.Default.Language;
            }
        }

        public string Region
        {
            get
            {
                return Java.Util.Locale.Default.Country;
            }
        }

        public string Locale
        {
            get
            {
                // A hyphen is added only when a region exists, so "en" and "GB" give "en-GB" while
                // an empty region gives just "en".
                return string.Format(!string.IsNullOrEmpty(Region) ? "{0}-{1}" : "{0}", Language, Region);
            }
        }
    }
}

/*
 * Formats nullable decimal amounts as currency text, using a culture that a subclass names through
 * CultureName or else the current UI culture. GetCultureInfo resolves that culture again on every
 * call. It tries the full name first, and if the platform does not know that name it retries with
 * only the region part of a language-region name. Convert and ConvertRounded share the same null
 * handling and culture lookup and differ only in whether the amount is rounded to whole units
 * first.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public abstract class CurrencyConverterBaseService : CalnoTec.Core.Services.Abstract.ICurrencyConverterService
    {
        /// <summary>
        /// Subclasses supply a culture name here; a null or empty name means the current UI culture
        /// is used unchanged.
        /// </summary>
        protected abstract string CultureName { get; }

        public string CurrencySymbol
        {
            get
            {
                IFormatProvider numberFormat = GetCultureInfo();
                var zero = string.Format(numberFormat, "{0:C}", 0);
                // Only the first character of a formatted zero is kept, so a culture that formats
                // zero as "£0.00" yields "£".
                return zero.Substring(0, 1);
            }
        }

        /// <summary>
        /// Matches two or three letters, a hyphen, and an optional two- or three-letter region
        /// captured as "region"; a name ending in a bare hyphen matches but leaves that group
        /// unsuccessful.
        /// </summary>
        private static System.Text.RegularExpressions.Regex CultureRegex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]{2,3}-(?<region>[a-zA-Z]{2,3})?$");

        protected CurrencyConverterBaseService()
        {
        }

        public string Convert(decimal? value, string defaultString)
        {
            if (value == null)
            {
                // A null amount yields the caller's placeholder, or "-" when the placeholder is
                // null too.
                return defaultString ?? "-";
            }

            IFormatProvider numberFormat = GetCultureInfo();
            if (numberFormat != null)
            {
                return string.Format(numberFormat, "{0:C}", value);
            }
            return string.Format("?? {0}", value);
        }

        /// <summary>
        /// Works like Convert but formats with no decimal places; midpoints round away from zero,
        /// so 2.5 becomes 3 and -2.5 becomes -3, instead of the to-even rounding Math.Round uses by
        /// default.
        /// </summary>
        public string ConvertRounded(decimal? value, string defaultString)
        {
            if (value == null)
            {
                return defaultString ?? "-";
            }

            IFormatProvider numberFormat = GetCultureInfo();
            if (numberFormat != null)
            {
                // The amount is rounded to whole units before formatting, so 12.99 shows as 13.
                return string.Format(numberFormat, "{0:C0}", Math.Round(value.Value, 0, MidpointRounding.AwayFromZero));
            }
            return string.Format("?? {0}", value);
        }

        private CultureInfo GetCultureInfo()
        {
            CultureInfo cultureInfo = CultureInfo.CurrentUICulture;
            if (!string.IsNullOrEmpty(CultureName))
            {
                
                try
                {
                    // An unknown name throws CultureNotFoundException, which the catch below
                    // handles by looking for a region part.
                    cultureInfo = new CultureInfo(CultureName);
                }
                catch (System.Globalization.CultureNotFoundException)
                {
                    var result = CultureRegex.Match(CultureName);
                    if (result.Success)
                    {
                        var regionGroup = result.Groups["region"];
                        if (regionGroup.Success)
                        {
                            try
                            {
                                // Retries using only the captured region letters as a culture
                                // name.
                                cultureInfo = new CultureInfo(regionGroup.Value);
                            }
                            catch (System.Globalization.CultureNotFoundException e)
                            {
                                // When the region also fails, the error is reported and the
                                // current UI culture set at the start stays in use.
                                AppCenterService.ExceptionHandled(e, null);
                            }
                        }
                    }
                    
                }
            }

            return cultureInfo;  // fallback
        }
    }

    
}

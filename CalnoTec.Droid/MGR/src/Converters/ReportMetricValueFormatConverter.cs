/*
 * Formats a report metric value by its format. A missing value gives an empty string.
 */
using System;
using Consortium.Client.Core;
using CalnoTec.Core.MGR.Models.WeeklyReport;

namespace CalnoTec.Droid.MGR.Converters
{
    public class ReportMetricValueFormatConverter : BindingValueConverter<MetricReportEntry, string>
    {
        protected override string Convert(MetricReportEntry source, object parameter)
        {
            if (!source.Value.HasValue)
                return string.Empty;

            switch (source.Format)
            {
                case ReportMetricFormat.Currency:
                    // The parameter supplies the currency symbol, and a null parameter gives no
                    // symbol.
                    var currencySymbol = new System.Globalization.NumberFormatInfo() { CurrencySymbol = (parameter != null ? parameter.ToString() : string.Empty) };
                    // The value is rounded away from zero and made positive. With the symbol "$",
                    // -1234.5 becomes 1235 and formats as "$1,235".
                    var str = Math.Abs(Math.Round(source.Value.GetValueOrDefault(), MidpointRounding.AwayFromZero)).ToString("C0", currencySymbol);
                    // A negative value is shown in parentheses, so -1234.5 gives "($1,235)".
                    return source.Value.GetValueOrDefault() < 0 ? string.Format("({0})", str) : str;
                case ReportMetricFormat.Percentage:
                    // The value is shown with no decimals in the current culture, so 12.6 gives
                    // "13%".
                    return string.Format("{0}%", source.Value.GetValueOrDefault().ToString("N0"));
                default:
                    return source.Value.GetValueOrDefault().ToString();
            }
        }
    }
}

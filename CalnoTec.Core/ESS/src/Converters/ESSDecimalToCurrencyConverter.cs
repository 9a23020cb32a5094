/*
 * Binding converter that hands a nullable decimal and its string parameter to the currency
 * converter service, which alone decides the text, null values included.
 */
using System;
using System.Text;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.ESS.Services;

namespace CalnoTec.Core.ESS.Converters
{
    public class ESSDecimalToCurrencyConverter: BindingValueConverter<decimal?, string, string>
    {
        IESSCurrencyConverterService m_converterService;

        protected override string Convert( decimal? value, string parameter )
        {
            // Resolved once per converter instance, on first use.
            if( m_converterService == null )
            {
                m_converterService = TinyIoCContainer.Current.Resolve<IESSCurrencyConverterService>();
            }

            return m_converterService.Convert(value, parameter);
        }
    }
}

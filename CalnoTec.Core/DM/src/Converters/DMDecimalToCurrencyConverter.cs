using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.DM.Services;

namespace CalnoTec.Core.DM.Converters
{
    /// <summary>An amount in the district's currency; null gives the parameter, or "-".</summary>
    public class DMDecimalToCurrencyConverter : BindingValueConverter<decimal?, string>
    {
        protected override string Convert(decimal? source, object parameter)
        {
            return TinyIoCContainer.Current.Resolve<DMCurrencyConverterService>().Convert(source, parameter as string);
        }
    }
}

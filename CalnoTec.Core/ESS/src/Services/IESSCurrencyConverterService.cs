using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Currency formatting for the employee screens.
    /// </summary>
    public interface IESSCurrencyConverterService : ICurrencyConverterService
    {
    }
}

using CalnoTec.Core.DM.Services.Abstract;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.DM.Services
{
    /// <summary>
    /// Amounts in the currency of the locale of the DM module's district. Not a registered service, so
    /// the employee side keeps its own converter; each caller gets one.
    /// </summary>
    public class DMCurrencyConverterService : CurrencyConverterBaseService
    {
        private readonly IDMModule _module;

        public DMCurrencyConverterService(IDMModule module)
        {
            _module = module;
        }

        protected override string CultureName => _module.CurrentSite?.locale;
    }
}

using Consortium.Client.Core;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Amounts in the currency of the locale of the ESS module's current site.
    /// </summary>
    [ConsortiumService]
    public class ESSCurrencyConverterService : CurrencyConverterBaseService, IESSCurrencyConverterService
    {
        private readonly PELDAVIKSessionService _session;

        public ESSCurrencyConverterService(PELDAVIKSessionService session)
        {
            _session = session;
        }

        protected override string CultureName => _session.GetModule<ESSModuleCore>()?.CurrentSite?.locale;
    }
}

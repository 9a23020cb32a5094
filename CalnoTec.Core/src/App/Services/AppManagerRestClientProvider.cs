using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.App.Services
{
    /// <summary>
    /// The app manager's client: the "AppManagerAddress" of the app configuration when it is
    /// set, otherwise the selected environment's address.
    /// </summary>
    public class AppManagerRestClientProvider : ConsortiumRestClientProvider
    {
        public AppManagerRestClientProvider(IMobileDevice device, IConfigurationService config) : base(device, config)
        {
        }

        protected override string AddressFor(ServerEnvironment environment)
        {
            return m_config.AppConfig?.GetString("AppManagerAddress", null) ?? base.AddressFor(environment);
        }
    }
}

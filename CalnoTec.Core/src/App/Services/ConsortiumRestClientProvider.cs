using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using Siesta;

namespace CalnoTec.Core.App.Services
{
    /// <summary>
    /// A REST client of its own, kept on the address of the selected server environment, for the
    /// calls that go beside the signed-in session (WFMPlus and app updates).
    /// </summary>
    public class ConsortiumRestClientProvider : IConsortiumClientProvider
    {
        protected readonly IConfigurationService m_config;

        public ISiestaClient Client { get; set; }

        public ConsortiumRestClientProvider(IMobileDevice device, IConfigurationService config)
        {
            m_config = config;
            Client = new RestClient(device) { DeserialiseOnError = true };
            SetAddress(AddressFor(config.UserSettings?.Environment));
            config.OnCurrentEnvironmentChanged += env => SetAddress(AddressFor(env));
        }

        protected virtual string AddressFor(ServerEnvironment environment)
        {
            return environment?.Address;
        }

        private void SetAddress(string address)
        {
            if (!string.IsNullOrEmpty(address))
            {
                Client.BaseUri = new Uri(address);
            }
        }
    }
}

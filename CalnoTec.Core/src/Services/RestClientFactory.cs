/*
 * Builds REST clients tied to the mobile device, optionally with a base address and credentials.
 * The overloads chain together. The credential overload calls the base-address overload, which
 * calls the parameterless one and then configures the client it returns.
 */
using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using Siesta;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class RestClientFactory : IRestClientFactory
    {
        private readonly IMobileDevice m_mobileDevice;
        private readonly IConfigurationService m_configService;

        public RestClientFactory(IMobileDevice mobileDevice, IConfigurationService configService)
        {
            m_mobileDevice = mobileDevice;
            m_configService = configService;
        }

        public ISiestaClient Create()
        {
            return new RestClient(m_mobileDevice);
        }

        public ISiestaClient Create(string baseUrl)
        {
            // The cast holds because the parameterless Create constructs a RestClient directly.
            var restClient = Create() as RestClient;
            Uri baseUri;
            // Only an absolute URI is accepted, and the current environment's certificate pins are
            // applied together with it; a relative or malformed address leaves BaseUri null
            // instead.
            if (Uri.TryCreate(baseUrl, UriKind.Absolute, out baseUri))
            {
                restClient.SetBaseUri(baseUri, m_configService.UserSettings.Environment.CertificatePinsList);
            }
            else
            {
                restClient.BaseUri = null;
            }
            return restClient;
        }

        public ISiestaClient Create(string baseUrl, string user, string pass)
        {
            var restClient = Create(baseUrl) as RestClient;
            // Credentials are set only when a base address was accepted, so an invalid URL yields
            // a client without authentication.
            if (restClient.BaseUri != null)
            {
                restClient.SetAuthentication(user, pass);
            }
            return restClient;
        }
    }
}

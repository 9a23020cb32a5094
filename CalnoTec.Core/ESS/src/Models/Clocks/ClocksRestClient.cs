/*
 * REST client whose base address, until one is assigned, is picked from the configured environment
 * address; credentials are applied at construction and again on each assignment.
 */
using System;
using Siesta.Client;
using Siesta;
using TinyIoC;
using Consortium.App.Core;
using Consortium.Client.Core;


namespace CalnoTec.Core.ESS.Models.Clocks
{
    [ConsortiumService]
    public class ClocksRestClient : SiestaClient
    {
        private readonly IConfigurationService m_configService;

        public ClocksRestClient() : base(new SiestaHttpClient())
        {
            // The container must be able to supply the configuration service when this client is
            // constructed.
            m_configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            this.SetAuthentication("<username>", "<password>");
        }

        public override Uri BaseUri
        {
            get 
            {
                // An assigned address wins; until then every read rebuilds the Uri from
                // configuration.
                if (base.BaseUri == null)
                {
                    // Substring match, so any address containing this host selects the demo
                    // server.
                    if (m_configService.UserSettings.Environment.Address.Contains("demo2.clocks.example"))
                    {
                        return new Uri("https://demo.clocks.example:8045/");
                    }

                    return new Uri("https://clock1.clocks.example:8045/");
                }
                
                return base.BaseUri;
            }
            set
            {
                base.BaseUri = value;
                this.SetAuthentication("<username>", "<password>");
            }
        }
    }
}

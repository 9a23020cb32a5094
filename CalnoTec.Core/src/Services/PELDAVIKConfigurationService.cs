/*
 * Keeps two feature configuration stores, one for the ESS module and one for the site manager, and
 * fills them from IFeatureConfigurationService for a given site. GetConfiguration routes a
 * configuration item to the store that matches its module. Each Load method calls ClearAll on its
 * store before doing anything else. ClearAll therefore runs even when the site's nativeId is not
 * an integer or the feature service returns null, and in those cases nothing is appended
 * afterwards.
 */
using Consortium.Client.Core;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.Configuration;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class PELDAVIKConfigurationService : IJDAConfigurationService
    {
        /// <summary>
        /// The setters are public, so either store can be replaced; GetConfiguration and the Load
        /// methods always act on whichever instance is current.
        /// </summary>
        public IConfiguration ESSConfiguration { get; set; }
        public IConfiguration MGRConfiguration { get; set; }
        IFeatureConfigurationService m_featureConfigurationService;
        public PELDAVIKConfigurationService(IFeatureConfigurationService featureCOnfigurationService)
        {
            ESSConfiguration = new ConfigurationStore();
            MGRConfiguration = new ConfigurationStore();
            m_featureConfigurationService = featureCOnfigurationService;
        }

        public IConfiguration GetConfiguration(PELDAVIKConfigurationItem peldavikConfig)
        {
            if (peldavikConfig == null)
            {
                // A null item gives null, as does any module other than ESS or SiteMgr.
                return null;
            }
            switch(peldavikConfig.Module)
            {
                case PELDAVIKConfigurationItemModule.ESS:
                    {
                        return this.ESSConfiguration;
                    }
                case PELDAVIKConfigurationItemModule.SiteMgr:
                    {
                        return this.MGRConfiguration;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public async Task LoadESSFeatures(ISiestaClient client, Site site)
        {
            ESSConfiguration.ClearAll();
            // The feature service takes an integer site id, so a nativeId of "42" loads features,
            // while "A7" returns straight after ClearAll.
            if (!int.TryParse(site.nativeId, out int siteNativeId))
            {
                return;
            }
            // Any exception from the feature service propagates to the caller after ClearAll has
            // already run.
            var resultConfigItems = await m_featureConfigurationService.LoadESSFeatures(client, siteNativeId);
            if (resultConfigItems != null)
            {
                ESSConfiguration.Append(resultConfigItems);
            }
        }

        public async Task LoadMGRFeatures(ISiestaClient client, Site site)
        {
            MGRConfiguration.ClearAll();
            if (!int.TryParse(site.nativeId, out int siteNativeId))
            {
                return;
            }
            // Mirrors LoadESSFeatures for the site manager store.
            var resultConfigItems = await m_featureConfigurationService.LoadMGRFeatures(client, siteNativeId);
            if (resultConfigItems != null)
            {
                MGRConfiguration.Append(resultConfigItems);
            }
        }
    }
}

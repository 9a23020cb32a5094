/*
 * Declares two loads of a site's feature settings as string key-value maps, one for ESS and one
 * for MGR.
 */
using Siesta;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IFeatureConfigurationService
    {
        Task<Dictionary<string, string>> LoadESSFeatures(ISiestaClient client, int siteId);
        Task<Dictionary<string, string>> LoadMGRFeatures(ISiestaClient client, int siteId);
    }
}

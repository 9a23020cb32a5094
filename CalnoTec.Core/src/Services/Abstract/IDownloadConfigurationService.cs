/*
 * Configuration download contract: download using an ESS configuration service, cache a response
 * for a given number of days, clear the cache, and read a Configuration.
 */
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.ConfigurationApi;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IDownloadConfigurationService
    {
        Task<JalvaviaDownloadResponse> DownloadConfiguration(IESSConfigurationService eSSConfigurationService);

        Task CacheConfiguration(JalvaviaDownloadResponse response, int cacheNumberInDays);

        Task ClearCache();

        IConfiguration Configuration { get; }
    }
}

/*
 * Downloads a configuration response from the URL held in the ESS configuration, keeps it in the
 * cache store, and mirrors four of its settings into an in-memory configuration exposed as
 * Configuration. DownloadConfiguration refreshes Configuration from the cache and returns the
 * fresh response or null without storing it; the caller passes a response to CacheConfiguration,
 * which stores it under one fixed key and rebuilds Configuration. ClearCache empties both.
 */
using Consortium.Client.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.ConfigurationApi;
using Siesta;
using Siesta.Client;
using Newtonsoft.Json;
using Consortium.Client.Core.Utility;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class JalvaviaDownloadConfigurationService : CalnoTec.Core.Services.Abstract.IDownloadConfigurationService
    {
        /// <summary>
        /// One key means only one response is cached; each CacheConfiguration call replaces the
        /// previous one.
        /// </summary>
        private const string JalvaviaCacheConfigurationKey = "JalvaviaDownloadedConfiguration";
        private readonly ISiestaClient m_siestaClient;
        private readonly ICacheStore m_cacheStore;
        private readonly ILogger m_logger;
        private IConfiguration m_configuration;

        public IConfiguration Configuration => m_configuration;

        public JalvaviaDownloadConfigurationService(ICacheStore cacheStore, ILogger logger)
        {
            m_cacheStore = cacheStore;
            m_configuration = new ConfigurationStore();
            m_logger = logger;
            // Client-side HTTP caching is turned off so every request reaches the server.
            var sh = new SiestaHttpClient(false) { CanUseCache = false};
            m_siestaClient = new SiestaClient(sh);
        }

        public async Task<JalvaviaDownloadResponse> DownloadConfiguration(IESSConfigurationService eSSConfigurationService)
        {
            // A null or empty URL returns null before the cache or Configuration are touched.
            if (string.IsNullOrEmpty(eSSConfigurationService.JalvaviaConfigEnvironmentUrl))
            {
                return null;
            }

            // Restoring before the request means Configuration reflects the last cached response
            // even when this download fails.
            await RestoreConfigFromCache();

            if (m_siestaClient.BaseUri == null ||
                string.IsNullOrEmpty(m_siestaClient.BaseUri.AbsoluteUri) ||
                !m_siestaClient.BaseUri.AbsoluteUri.Equals(eSSConfigurationService.JalvaviaConfigEnvironmentUrl))
            {
                m_siestaClient.BaseUri = new Uri(eSSConfigurationService.JalvaviaConfigEnvironmentUrl);
            }

            var reply = await m_siestaClient.Get<JalvaviaDownloadResponse>(new JalvaviaDownloadRequest());

            // A failed call and a successful call with no body both log at debug level and return
            // null.
            if (reply.Success)
            {
                if (reply.Object != null)
                {
                    return reply.Object;
                }
                else
                {
                    m_logger.Debug("Error retrieving Downloaded Config, response succeeded but object was null");
                }
            }
            else
            {
                m_logger.Debug($"Error retrieveing Downloaded Config, Error ({reply.Code}): {reply.Message}");
            }

            return null;
        }

        public async Task CacheConfiguration(JalvaviaDownloadResponse response, int cacheNumberInDays)
        {
            await m_cacheStore.Add(JalvaviaCacheConfigurationKey, response,
                new TimeSpan(cacheNumberInDays, 0, 0, 0));

            await RestoreConfigFromCache();
        }

        private async Task RestoreConfigFromCache()
        {
            // Cleared first, so a missing or null cached entry leaves Configuration empty rather
            // than stale.
            m_configuration.ClearAll();
            var cacheContained = await m_cacheStore.Contains(JalvaviaCacheConfigurationKey);

            if (cacheContained)
            {
                var cacheResponse = await m_cacheStore.Get<JalvaviaDownloadResponse>(JalvaviaCacheConfigurationKey);

                if (cacheResponse != null)
                {
                    // DisallowedVersions is copied as text while the other three are stored as
                    // JSON; a null Settings yields null for the first and the string "null" for
                    // the JSON ones.
                    var newConfigurationValues = new Dictionary<string, string>
                        {
                            { ESSConfigurationService.DisallowedVersionsName, cacheResponse.Settings?.DisallowedVersions},
                            { ESSConfigurationService.AppleReviewVersionName, JsonConvert.SerializeObject(cacheResponse.Settings?.AppleReviewVersion, Formatting.Indented)},
                            { ESSConfigurationService.PreLoginMessageName, JsonConvert.SerializeObject(cacheResponse.Settings?.PreLoginMessage)},
                            { ESSConfigurationService.PostLoginMessageName, JsonConvert.SerializeObject(cacheResponse.Settings?.PostLoginMessage, Formatting.Indented)},
                        };

                    m_configuration.Append(newConfigurationValues);
                }
            }
        }

        public async Task ClearCache()
        {
            m_configuration.ClearAll();
            var cacheContained = await m_cacheStore.Contains(JalvaviaCacheConfigurationKey);
            if (cacheContained)
            {
                await m_cacheStore.Remove(JalvaviaCacheConfigurationKey);
            }
        }
    }
}

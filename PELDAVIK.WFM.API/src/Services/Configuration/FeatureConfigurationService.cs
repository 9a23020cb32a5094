/*
 * Loads ESS and MGR feature settings into a dictionary keyed by group and setting, picking public
 * or private endpoints by detected server version. Version 10 and later use public GETs. Older
 * versions use private requests: ESS uses a GET whose reply shape changes at version 5, and MGR
 * uses a POST. Every path ends in CreateDictionaryFromList, and an unsuccessful or empty reply
 * yields null rather than an empty dictionary.
 */
using PELDAVIK.WFM.API.Public.Configuration;
using PELDAVIK.WFM.API.Private.Configuration;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Configuration;
using PELDAVIK.WFM.API.Shared.Models.Configuration;

using Siesta;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Configuration
{
    public class FeatureConfigurationService : IFeatureConfigurationService
    {
        #region Statics

        /// <summary>
        /// Builds the dictionary key from group and setting; for example, group "Schedule" with
        /// setting "Swap" gives "Schedule-Swap".
        /// </summary>
        public static readonly string FORMAT_STRING = "{0}-{1}";

        #endregion Statics

        #region Variables

        private IJDAVersionService m_peldavikVersionService;

        #endregion Variables

        #region Constructors

        public FeatureConfigurationService(IJDAVersionService peldavikVersionService)
        {
            m_peldavikVersionService = peldavikVersionService;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The result can be null when the server reply fails or carries no data, so callers must
        /// handle null as well as missing keys.
        /// </summary>
        public async Task<Dictionary<string, string>> LoadESSFeatures(ISiestaClient client, int siteId)
        {
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                return await GetESSFeatureConfiguration_Public(client, siteId);
            }

            return await GetESSFeatureConfiguration_Private(client, siteId);
        }

        public async Task<Dictionary<string, string>> LoadMGRFeatures(ISiestaClient client, int siteId)
        {
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Version_10)
            {
                return await GetMGRFeatureConfiguration_Public(client, siteId);
            }

            return await GetMGRFeatureConfiguration_Private(client, siteId);
        }

        private async Task<Dictionary<string, string>> GetESSFeatureConfiguration_Private(ISiestaClient client, int siteId)
        {
            var request = new Private.Configuration.GetESSFeatureConfigurationRequest
            {
                siteId = siteId,
            };

            // From version 5 the private ESS endpoint replies with a bare list of settings; before
            // that, the reply wraps them in data. That is why the same request is read as two
            // different types.
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Version_5)
            {
                var response = await client.Get<List<PELDAVIKConfig>>(request);

                if (!response.Success || response.Object == null)
                {
                    return null;
                }

                return CreateDictionaryFromList(response.Object);
            }
            else
            {
                var response = await client.Get<Private.Configuration.GetFeatureConfigurationReply>(request);

                return CreateDictionaryFromResponse(response);
            }
        }

        private async Task<Dictionary<string, string>> GetMGRFeatureConfiguration_Private(ISiestaClient client, int siteId)
        {
            var request = new Private.Configuration.GetMGRFeatureConfigurationRequest
            {
                siteId = siteId,
            };

            // The private MGR request is sent as a POST, unlike the ESS GET, and has no version 5
            // split.
            var response = await client.Post<Private.Configuration.GetFeatureConfigurationReply>(request);

            return CreateDictionaryFromResponse(response);
        }

        private async Task<Dictionary<string, string>> GetESSFeatureConfiguration_Public(ISiestaClient client, int siteId)
        {
            // The public ESS request takes no site, so siteId is unused on this path.
            var request = new Public.Configuration.GetESSFeatureConfigurationRequest();

            var response = await client.Get<Public.Configuration.GetFeatureConfigurationReply>(request);

            return CreateDictionaryFromResponse(response);
        }

        private async Task<Dictionary<string, string>> GetMGRFeatureConfiguration_Public(ISiestaClient client, int siteId)
        {
            var request = new Public.Configuration.GetMGRFeatureConfigurationRequest
            {
                siteId = siteId,
            };

            var response = await client.Get<Public.Configuration.GetFeatureConfigurationReply>(request);

            return CreateDictionaryFromResponse(response);
        }

        /// <summary>
        /// There are two overloads because the public and private reply types are distinct, even
        /// though both carry a data sequence of PELDAVIKConfig. The null and success checks are the
        /// same in both.
        /// </summary>
        private Dictionary<string, string> CreateDictionaryFromResponse(RestReply<Private.Configuration.GetFeatureConfigurationReply> reply)
        {
            if (!reply.Success || reply.Object == null || reply.Object.data == null)
            {
                return null;
            }

            return CreateDictionaryFromList(reply.Object.data);
        }

        private Dictionary<string, string> CreateDictionaryFromResponse(RestReply<Public.Configuration.GetFeatureConfigurationReply> reply)
        {
            if (!reply.Success || reply.Object == null || reply.Object.data == null)
            {
                return null;
            }

            return CreateDictionaryFromList(reply.Object.data);
        }

        private Dictionary<string, string> CreateDictionaryFromList(IEnumerable<PELDAVIKConfig> data)
        {
            if (data == null)
            {
                return null;
            }

            var dictionary = new Dictionary<string, string>();

            foreach (PELDAVIKConfig config in data)
            {
                var key = string.Format(FORMAT_STRING, config.Group, config.Setting);

                // When keys repeat, the first value is kept and later ones are ignored, so the
                // order of the reply decides. For example, Schedule-Swap seen first as "true" and
                // then as "false" keeps "true".
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, config.Value);
                }
            }

            return dictionary;
        }

        #endregion Methods
    }
}

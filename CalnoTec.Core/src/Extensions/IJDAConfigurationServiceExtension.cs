/*
 * Reads the value of an ESS configuration item from the configuration service. It falls back to
 * the item's Default when the service has no configuration for the item, or that configuration
 * lacks the item's key. GetPELDAVIKConfig does the lookup and the key check. The generic overload
 * then reads with GetObject, the string overload with GetString.
 */
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Configuration;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Extensions
{
    public static class IJDAConfigurationServiceExtension
    {
        public static T GetConfiguration<T> (this IJDAConfigurationService peldavikConfigService, ESSConfigurationItem<T> item)
        {
            IConfiguration peldavikConfig = peldavikConfigService.GetPELDAVIKConfig(item.PELDAVIKConfig);

            if (peldavikConfig != null)
            {
                T value = peldavikConfig.GetObject<T>(item.PELDAVIKConfig.ConfigName);
                return value;
            }

            return item.Default;
        }

        /// <summary>
        /// For string items, C# overload resolution prefers this non-generic method over the
        /// generic one.
        /// </summary>
        public static string GetConfiguration(this IJDAConfigurationService peldavikConfigService, ESSConfigurationItem<string> item)
        {
            IConfiguration peldavikConfig = peldavikConfigService.GetPELDAVIKConfig(item.PELDAVIKConfig);

            if (peldavikConfig != null)
            {
                string value = peldavikConfig.GetString(item.PELDAVIKConfig.ConfigName);
                return value;
            }

            return item.Default;
        }

        static IConfiguration GetPELDAVIKConfig(this IJDAConfigurationService peldavikConfigService, PELDAVIKConfigurationItem PELDAVIKConfig)
        {
            IConfiguration peldavikConfig = peldavikConfigService.GetConfiguration(PELDAVIKConfig);

            // A missing key returns null just like a missing configuration, so callers use Default
            // in both cases.
            if (peldavikConfig == null || !peldavikConfig.HasValue(PELDAVIKConfig.ConfigName))
            {
                return null;
            }

            return peldavikConfig;
        }
    }
}

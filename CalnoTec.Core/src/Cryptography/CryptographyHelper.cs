/*
 * Builds the app-wide key string and deserializes JSON that may arrive plain or encrypted.
 * GenerateAppKey takes the app Id from the TinyIoC container and appends a suffix: the caller's
 * text, or the sorted theme names from GetAllThemeNames. DeserializeEncryptedJson tries plain JSON
 * first. It then decrypts with the given key and retries, and finally retries once more with the
 * first decrypted character removed. Any final failure is logged and reported, and null is
 * returned.
 */
using System;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Collections.Generic;
using Consortium.Client.Core;
using Consortium.App.Core;
using System.Linq;
using Consortium.Client.Core.Utility;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Cryptography
{
    public class CryptographyHelper
    {
        public static string GenerateAppKey(IConfigurationService configService, string optionalAppend = "")
        {
            var app = TinyIoC.TinyIoCContainer.Current.Resolve<IMobileApp>();
            var themes = string.Concat(GetAllThemeNames(configService));
            var appKey = app.Id;
            if (string.IsNullOrEmpty(optionalAppend))
            {
                appKey += themes;
            }
            else
            {
                appKey += optionalAppend;
            }
            return appKey;
        }

        static IEnumerable<string> GetAllThemeNames(IConfigurationService configService)
        {
            var themeNames = new List<string>();
            var themes = configService.GetAllThemes().ToList();
            // The ordinal sort keeps the key stable whatever order the service returns themes in,
            // and independent of culture.
            themes.Sort((x, y) => string.Compare(x, y, StringComparison.Ordinal));
            foreach (var theme in themes)
            {
                // Replace strips every occurrence of the prefix, not only a leading one.
                themeNames.Add(theme.Replace("theme://", ""));
            }
            return themeNames;
        }

        public static T DeserializeEncryptedJson<T>(string json, string key, ICryptographyService cryptoService, ILogger logger) where T : class
        {
            T response = default(T);
            string decryptedText = string.Empty;
            try
            {
                response = JsonConvert.DeserializeObject<T>(json);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                try
                {
                    decryptedText = cryptoService.Decrypt(key, json);
                    response = JsonConvert.DeserializeObject<T>(decryptedText);
                }
                catch (Exception)
                {
                    try
                    {
                        // If Decrypt itself threw, decryptedText is still empty, so Remove throws
                        // too and the catch below handles it.
                        decryptedText = decryptedText.Remove(0, 1);
                        response = JsonConvert.DeserializeObject<T>(decryptedText);
                    }
                    catch (Exception deserialisationEx)
                    {
                        logger.Error($"Failed to decrypt and desrialise - {deserialisationEx.Message}");
                        AppCenterService.ExceptionHandled(deserialisationEx, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // This is reached when the first attempt throws something other than a
                // JsonException.
                logger.Error($"Unexpected error occured during decryption and deserialisation - {ex.Message}");
                AppCenterService.ExceptionHandled(ex, null);
            }

            return response;
        }
    }
}

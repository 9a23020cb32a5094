/*
 * Looks up localised strings by key from JSON files layered by theme and locale, and expands
 * references to other keys inside the values it finds. Four dictionaries hold default strings,
 * theme strings, default-language strings and theme-language strings. When the locale has a
 * region, the region file is merged on top of the language file. Each Get first reloads the locale
 * layers if the locale has changed, then searches theme-language, default-language, theme and
 * default strings in that order. A theme change reloads the theme file and forces the locale
 * layers to reload. GetValueByName exposes the same lookup to bindings and converts the string to
 * the requested type.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Consortium.Client.Core.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public class WFMThemedStringService : IStringService, IBindingValueContainer
    {
        public const string DEFAULT_PATH = @"assets://Localisation/strings.json";
        public const string DEFAULT_LANGUAGE_PATH = @"assets://Localisation/{0}/strings.json";
        public const string DEFAULT_LANGUAGE_REGION_PATH = @"assets://Localisation/{0}/{1}/strings.json";
        public const string THEME_PATH = @"theme://{0}/Localisation/strings.json";
        public const string THEME_LANGUAGE_PATH = @"theme://{0}/Localisation/{1}/strings.json";
        public const string THEME_LANGUAGE_REGION_PATH = @"theme://{0}/Localisation/{1}/{2}/strings.json";

        private const char REFERENCE_QUALIFIER_TOKEN = '$';
        /// <summary>
        /// Captures the key between doubled dollar signs, so "Hi $$name$$" has "$$name$$" replaced
        /// by Get("name").
        /// </summary>
        private const string REFERENCE_QUALIFIER_REGEX = @"\$\$([^$]+)\$\$";

        private readonly IConfigurationService m_configService;
        private readonly IFileService m_fileService;
        private readonly ILogger m_logger;
        private readonly IStringConverter m_stringConverter;
        private readonly ILocaleService m_localeService;

        private Dictionary<string, string> m_defaultLanguageStrings;
        private Dictionary<string, string> m_defaultStrings;
        private Dictionary<string, string> m_themeLanguageStrings;
        private Dictionary<string, string> m_themeStrings;

        /// <summary>
        /// Holds the locale the language layers were last loaded for, compared case-insensitively;
        /// it starts null.
        /// </summary>
        private string _currentLanguage;
        

        public WFMThemedStringService(IConfigurationService configService,
            IFileService fileService, 
            ILogger logger,
            IStringConverter stringConverter,
            ILocaleService localeService)
        {
            m_configService = configService;
            m_fileService = fileService;
            m_logger = logger;
            m_stringConverter = stringConverter;
            m_localeService = localeService;
            m_defaultStrings = new Dictionary<string, string>();
            m_defaultLanguageStrings = new Dictionary<string, string>();
            m_themeStrings = new Dictionary<string, string>();
            m_themeLanguageStrings = new Dictionary<string, string>();

            // The handler is attached before the first load, and it reloads the theme and locale
            // layers whenever the app theme changes.
            m_configService.OnThemeChanged += OnThemeChanged;

            LoadString(DEFAULT_PATH, ref m_defaultStrings);
            LoadString(string.Format(THEME_PATH, m_configService.AppTheme.Name), ref m_themeStrings);
            LoadLocaleStrings();
        }

        /// <summary>
        /// With clear set to false, the file's keys are merged into what is already loaded, which
        /// is how a region file overrides its language file.
        /// </summary>
        private void LoadString(string path, ref Dictionary<string, string> dictionary, bool clear = true)
        {
            if (clear)
            {
                dictionary.Clear();
            }

            // A missing file is only logged, and the dictionary is left cleared when clear is
            // true.
            if(m_fileService.Exists(path))
            {
                var text = m_fileService.ReadText(path);

                try
                {
                    var json = JsonConvert.DeserializeObject<JContainer>(text);
                    foreach (var item in json)
                    {
                        // Each top-level item is read as a property with a string value, so a file
                        // must be a flat JSON object mapping keys to strings.
                        var prop = item.Value<JProperty>();
                        var name = prop.Name;
                        var value = prop.Value.ToObject<string>();
                        // A key seen again, in the same file or in a merged file, overwrites the
                        // earlier value.
                        if (dictionary.ContainsKey(name))
                        {
                            dictionary[name] = value;
                        }
                        else
                        {
                            dictionary.Add(name, value);
                        }
                    }
                }
                catch (Exception e)
                {
                    m_logger.Error($"FAILED to deserialise strings file at path : {path}.\nPlease look out for missing comma's or other format errors on newly added strings");
                    AppCenterService.ExceptionHandled(e, new Dictionary<string, string>() { { "Path", path } });
                    // The parse error is rethrown after logging, so a malformed file met during
                    // construction makes the constructor fail, and the dictionary keeps only the
                    // entries read before the error.
                    throw e;
                }
            }
            else
            {
                m_logger.Error($"No strings file found at {path}");
            }
        }

        private void LoadLocaleStrings(bool forceRefresh = false)
        {
            // The reload is skipped when the locale matches the one last loaded, unless a theme
            // change forces it.
            if (!forceRefresh && string.Equals(_currentLanguage, m_localeService.Locale, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            _currentLanguage = m_localeService.Locale;
           
            LoadString(string.Format(DEFAULT_LANGUAGE_PATH, m_localeService.Language), ref m_defaultLanguageStrings);

            if (!string.IsNullOrEmpty(m_localeService.Region))
            {
                LoadString(string.Format(DEFAULT_LANGUAGE_REGION_PATH, m_localeService.Language, m_localeService.Region), ref m_defaultLanguageStrings, false);
            }
            

            LoadString(string.Format(THEME_LANGUAGE_PATH, m_configService.AppTheme.Name, m_localeService.Language), ref m_themeLanguageStrings);

            if (!string.IsNullOrEmpty(m_localeService.Region))
            {
                LoadString(string.Format(THEME_LANGUAGE_REGION_PATH, m_configService.AppTheme.Name, m_localeService.Language, m_localeService.Region), ref m_themeLanguageStrings, false);
            }
        }

        public string Get(string key)
        {
            // A missing key returns the key with a leading underscore, so an unknown "Title" shows
            // as "_Title".
            return Get(key, $"_{key}");
        }

        public string Get(string key, string defaultValue)
        {
            LoadLocaleStrings();
            string retVal;

            // More specific layers win: theme-language, then default-language, then theme, then
            // default, and finally the fallback.
            if (!m_themeLanguageStrings.TryGetValue(key, out retVal))
            {
                if (!m_defaultLanguageStrings.TryGetValue(key, out retVal))
                {
                    if (!m_themeStrings.TryGetValue(key, out retVal))
                    {
                        if (!m_defaultStrings.TryGetValue(key, out retVal))
                        {
                            retVal = defaultValue;
                        }
                    }
                }
            }

            // A null result is returned as is; a single '$' anywhere also triggers unfolding, and
            // text without a $$key$$ pattern comes back unchanged.
            if (retVal?.IndexOf(REFERENCE_QUALIFIER_TOKEN) > -1)
            {
                return UnfoldTokens(retVal);
            }

            return retVal;
        }

        string UnfoldTokens(string inValue)
        {
            try
            {
                return Regex.Replace(inValue, REFERENCE_QUALIFIER_REGEX, m =>
                    {
                        // Trim removes every leading and trailing '$', turning "$$name$$" into
                        // "name"; the nested Get unfolds any references inside the value it
                        // returns.
                        var stringKey = m.Value.Trim(new char[] { REFERENCE_QUALIFIER_TOKEN });
                        return Get(stringKey);
                    });
            }
            catch (Exception e)
            {
                m_logger.Error($"Failed to unfold templated string {inValue}", e);
                AppCenterService.ExceptionHandled(e, new Dictionary<string, string>() { { nameof(inValue), inValue } });
                // When unfolding fails, the raw text with its markers is returned instead.
                return inValue;
            }
        }
        

        private void OnThemeChanged(object sender, AppThemeChangedEventArgs args)
        {
            LoadString(string.Format(THEME_PATH, m_configService.AppTheme.Name), ref m_themeStrings);
            // Forcing the refresh is needed because the locale itself has not changed, only the
            // theme folder that the language files are read from.
            LoadLocaleStrings(true);
        }

        public object GetValueByName(string name, Type requestType)
        {
            var localisedString = Get(name);
            // The string, possibly the underscore fallback, is handed to the converter, which
            // produces a value of the type the binding requested.
            return m_stringConverter.ConvertString(localisedString, requestType);
        }
    }
}

/*
 * Decides whether a user must see the current theme's terms of use and records the version each
 * user accepted. LoadStateAsync has to run first. It reads TermsOfUseText.json from the app theme
 * into CurrentToS and loads a map of user ID to accepted version from the cache store, moving it
 * across from a legacy JSON file if needed. It also reads the HTML content chosen by locale into
 * HTMLToSString. ShouldShowToS compares a user's stored version with CurrentToS.Version, and
 * MarkUserAsAccepted writes the current version back to the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Newtonsoft.Json;
using TinyIoC;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class TermsOfUseService : ITermsOfUseService
    {
        public const string USER_ACCEPTED_FILENAME = "TermsOfServiceAcceptance.json";
        public static readonly string USER_ACCEPTED_FILEPATH = $"{USER_TOS_DIR}/{USER_ACCEPTED_FILENAME}";
        public const string USER_TEMP_RTF_TOS_FILENAME = "TermsOfService.rtf";
        public const string USER_TEMP_HTML_TOS_FILENAME = "TermsOfService.html";
        public const string USER_TOS_DIR = "documents://ToS";

        public const string TOS_DEFAULT_FILEPATH = "theme://{0}/{1}"; // theme://appTheme/FilenameWithRTFOrHTMLExtension
        public const string TOS_LANGUAGE_FILEPATH = "theme://{0}/Localisation/{1}/{2}"; // theme://appTheme/Localisation/Language/FilenameWithRTFOrHTMLExtension
        public const string TOS_LANGUAGE_REGION_FILEPATH = "theme://{0}/Localisation/{1}/{2}/{3}"; // theme://appTheme/Localisation/Language/Region/FilenameWithRTFOrHTMLExtension
        public const string TOS_SETTINGS_FILEPATH = "theme://{0}/TermsOfUseText.json"; // theme://appTheme/TermsOfUseText.json

        /// <summary>
        /// One cache entry holds the whole user-to-version map.
        /// </summary>
        public const string USER_CACHE_KEY = "TermsOfUseService_AcceptedUsers";

        private readonly IFileService m_fileSystem;
        private readonly IESSConfigurationService m_settings;
        private readonly IConfigurationService m_configService;

        private readonly ILocaleService m_localeService;
        private readonly ICacheStore m_cacheStore;
        /// <summary>
        /// Stays null until LoadStateAsync has run; after that it is always a dictionary, possibly
        /// empty.
        /// </summary>
        private Dictionary<string, int> UserVersionsAccepted { get; set; }

        public TermsOfUseItem CurrentToS { get; private set; }
        public string HTMLToSString { get; private set; } //This string is store on the service object to facilitate quick reload of the ToS page if it goes out of focus

        #region Constructor
        public TermsOfUseService(IConfigurationService configService, IFileService fileSystem, IESSConfigurationService settings, ILocaleService localeService, ICacheStore cacheStore)
        {
            m_fileSystem    = fileSystem;
            m_settings      = settings;
            m_configService = configService;
            m_localeService = localeService;
            m_cacheStore    = cacheStore;            
        }

        public async Task LoadStateAsync()
        {
            //Attempt to load the TOS item
            CurrentToS                      = null;
            // The theme name fills the {0} slot, so each app theme has its own settings file.
            string tosSettingsFilepath      = string.Format(TOS_SETTINGS_FILEPATH, m_configService.AppTheme.Name);

            if (m_fileSystem.Exists(tosSettingsFilepath))
            {
                CurrentToS                  = m_fileSystem.ReadJSON<TermsOfUseItem>(tosSettingsFilepath);
            }
                
            //Load the user version history - Used to be in JSON, now using the cache, so keep compatibility
            bool exists                     = await m_cacheStore.Contains(USER_CACHE_KEY);

            if (exists)
            {
                UserVersionsAccepted        = await m_cacheStore.Get<Dictionary<string, int>>(USER_CACHE_KEY);
            }
            
            // The legacy file is read only when the cache gave nothing; it is written to the cache
            // and then deleted, so the move happens once.
            if (UserVersionsAccepted == null && m_fileSystem.Exists(USER_ACCEPTED_FILEPATH))
            {
                string userHistoryString    = m_fileSystem.ReadText(USER_ACCEPTED_FILEPATH);
                UserVersionsAccepted        = JsonConvert.DeserializeObject<Dictionary<string, int>>(userHistoryString);
                SaveUserAcceptanceData();
                m_fileSystem.Delete(USER_ACCEPTED_FILEPATH);
            }

            if (UserVersionsAccepted == null)
            {
                UserVersionsAccepted     = new Dictionary<string, int>();
            }
            
            //Create the HTML string to display within the web view control
            if (CurrentToS != null)
            {
                // Without a settings file, HTMLToSString is not rebuilt, and ShouldShowToS then
                // returns false because CurrentToS is null.
                HTMLToSString = GetTermsOfServiceContent();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Empties the map and saves it, so every user is asked again the next time ShouldShowToS
        /// is checked.
        /// </summary>
        public void ClearAcceptedState()
        {
            UserVersionsAccepted        = new Dictionary<string, int>();            
            SaveUserAcceptanceData();
        }

        /// <summary>
        /// A Version of 0 or empty HTML turns the prompt off. Otherwise, with a current version of
        /// 3, a user with no entry or with 2 stored gets true, and a user with 3 stored gets false.
        /// </summary>
        public bool ShouldShowToS(string userID)
        {
            //Check if this customer has ToS enabled within their ESS Settings
            if (!m_settings.DisplayTermsOfUse)
            {
                return false;
            }

            //Check that this current theme has a ToS file under it's directory structure and that the user hasn't accepted the file            
            if (CurrentToS == null || CurrentToS.Version == 0 || string.IsNullOrEmpty(HTMLToSString))
            {
                return false;
            }

            if (!UserVersionsAccepted.ContainsKey(userID))
            {
                return true;
            }
            else if (UserVersionsAccepted[userID] < CurrentToS.Version)
            {
                return true;
            }

            return false;
        }

        public void MarkUserAsAccepted(string userID)
        {
            // Writes only when the user still needs to accept, which also guarantees CurrentToS is
            // not null below.
            if (!ShouldShowToS(userID))
            {
                return;
            }

            int version                       = CurrentToS.Version;

            if (UserVersionsAccepted.ContainsKey(userID))
            {
                UserVersionsAccepted[userID]  = version;
            }
            else
            {
                UserVersionsAccepted.Add(userID, version);
            }

            SaveUserAcceptanceData();
        }
              
        private void SaveUserAcceptanceData()
        {            
            // Stores the whole map with TimeSpan.MaxValue as the expiry, replacing the previous
            // map under the same key.
            m_cacheStore.Add(USER_CACHE_KEY, UserVersionsAccepted, TimeSpan.MaxValue);
        }
        #endregion

        #region Temporary Generation Methods
        private string GetTermsOfServiceContent()
        {
            //Attempt to determine the content path
            string themeRegionTOS       = string.Format(TOS_LANGUAGE_REGION_FILEPATH, m_configService.AppTheme.Name, m_localeService.Language, m_localeService.Region, CurrentToS.HTMLName);
            string themeLanguageTOS     = string.Format(TOS_LANGUAGE_FILEPATH, m_configService.AppTheme.Name, m_localeService.Language, CurrentToS.HTMLName);
            string themeDefaultTOS      = string.Format(TOS_DEFAULT_FILEPATH, m_configService.AppTheme.Name, CurrentToS.HTMLName);
            string tosContentFilepath   = string.Empty;

            if (!string.IsNullOrEmpty(m_localeService.Region) && m_fileSystem.Exists(themeRegionTOS))
            {
                tosContentFilepath      = themeRegionTOS;
            }
            else if (m_fileSystem.Exists(themeLanguageTOS))
            {
                tosContentFilepath      = themeLanguageTOS;
            }
            else if (m_fileSystem.Exists(themeDefaultTOS))
            {
                tosContentFilepath      = themeDefaultTOS;
            }

            //Check that a file actually exists before proceeding to load content
            if (tosContentFilepath == string.Empty)
            {
                return string.Empty;
            }

            return m_fileSystem.ReadText(tosContentFilepath);
        }
        #endregion
    }
}

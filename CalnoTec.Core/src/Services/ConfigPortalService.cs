/*
 * Drives Config Portal theme selection for demo customers and keeps an encrypted settings file
 * holding the current theme GUID and MD5, the last manifest, and the last contact time. The
 * constructor subscribes to the theme download service's events, derives the encryption key, and
 * loads settings. It creates a RestClient only when an API address is configured and turns the
 * portal on only in demo mode with a customer ID. PerformConfigPortalManifestCheck fetches the
 * manifest, picks an entry, and starts a download when the MD5 differs. The outcome returns
 * through OnZipThemeChanged or OnZipDownloadError, which clear Downloading and fire the caller's
 * callbacks once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Akavache;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Consortium.Client.Core.Utility;
using PELDAVIK.WFM.API.Common;
using Newtonsoft.Json;
using Plugin.Permissions.Abstractions;
using TinyIoC;
using CalnoTec.Core.ConfigPortal.API;
using CalnoTec.Core.ConfigPortal.Model;
using CalnoTec.Core.Cryptography;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class ConfigPortalService : IConfigPortalService
    {
        private readonly IESSConfigurationService m_essConfig;
        private readonly IThemeZipDownloadService m_themeDownloadService;
        private readonly IFileService m_fileService;
        private readonly IStringService m_localiser;
        private readonly ICryptographyService m_cryptoService;
        private readonly ILogger m_logger;

        /// <summary>
        /// Holds the settings as Base64 text of the encrypted JSON, not as plain JSON.
        /// </summary>
        private string m_filePath       = "documents://configportal.json";
        /// <summary>
        /// Replaced in the constructor by the key that CryptographyHelper derives, before
        /// LoadSettings needs it.
        /// </summary>
        private string m_cryptoKey      = string.Empty;

        public RestClient Client        { get; private set; }
        /// <summary>
        /// This delegate and the next collect the caller's callbacks and are set to null after they
        /// fire, so each registered callback runs once.
        /// </summary>
        private Action OnZipDownloaded { get; set; }
        private Action OnZipDownloadedError { get; set; }
        /// <summary>
        /// Blocks a second DownloadAndApplyTheme until OnZipThemeChanged or OnZipDownloadError
        /// clears it.
        /// </summary>
        private bool Downloading { get; set; }
        private bool PortalDemo { get; set; }
        public ConfigPortalSettings CurrentSettings { get; private set; }

        #region Constructor
        public ConfigPortalService(IMobileDevice mobileDevice, IESSConfigurationService essConfigService, IThemeZipDownloadService themeDownloadService, IFileService fileService, IStringService localiser, ICryptographyService cryptoService, IConfigurationService configService, ILogger logger)
        {
            m_essConfig                     = essConfigService;
            m_themeDownloadService          = themeDownloadService;
            // Subscribing here means every theme change raised by the download service updates and
            // saves CurrentSettings, including reverts that report null.
            m_themeDownloadService.OnThemeUpdated += OnZipThemeChanged;
            m_themeDownloadService.OnThemeDownloadError += OnZipDownloadError;

            m_fileService                   = fileService;
            m_localiser                     = localiser;
            m_cryptoService                 = cryptoService;

            m_logger                        = logger;

            // The key has to exist before LoadSettings, which decrypts the file with it.
            m_cryptoKey                     = CryptographyHelper.GenerateAppKey(configService, "Config");

            // Starts from a fresh ConfigPortalSettings when no file exists, so later code reads an
            // object, not nothing.
            LoadSettings();

            // With no address configured, Client stays null and GetManifestForCustomer returns its
            // "Rest Client not configured" failure.
            if (!string.IsNullOrEmpty(m_essConfig.ConfigPortalAPIAddress))
            {
                Client                         = new RestClient(mobileDevice);
                Client.BaseUri                 = new Uri(m_essConfig.ConfigPortalAPIAddress);
            }
            
            // Both demo mode and a non-empty DemoCustomerID are needed; otherwise every download
            // and manifest call below exits early.
            PortalDemo                      = m_essConfig.IsDemo && !string.IsNullOrEmpty(m_essConfig.DemoCustomerID);

            //Only setup the theme zip downloader if we need to use it
            if (PortalDemo && CanAccessStorage())
            {
                // Also asks for storage permission through CanAccessStorage before the downloader
                // is initialised.
                m_themeDownloadService.Initialise();
            }
        }
        #endregion

        #region Calls to Config Portal
        /// <summary>
        /// Starts from a failed result holding an empty list and copies Success, Code and Message
        /// from the REST call. A successful call with no ThemeManifests is turned into a failure
        /// with code -1 and "No Themes Found".
        /// </summary>
        public async Task<Result<List<ConfigPortalThemeManifestEntry>>> GetManifestForCustomer()
        {
            //Prepare the Result Object for the returned manifest
            Result<List<ConfigPortalThemeManifestEntry>> resultObject     = new Result<List<ConfigPortalThemeManifestEntry>>();
            resultObject.Object                 = new List<ConfigPortalThemeManifestEntry>();
            resultObject.Success                = false;
            resultObject.Message                = "Rest Client not configured";
            if (Client == null)
            {
                return resultObject;
            }

            //Get the Manifest from Config Portal
            GetCustomerManifestRequest request  = new GetCustomerManifestRequest() { id = m_essConfig.DemoCustomerID };
            // The request carries only the demo customer ID from the ESS configuration.
            var manifestRequest                 = await Client.Get<GetCustomerManifestResponse>(request);
            
            //Update Result Object
            resultObject.Success                = manifestRequest.Success;
            resultObject.Code                   = manifestRequest.Code;
            resultObject.Message                = manifestRequest.Message;

            if (manifestRequest.Success)
            {
                if (manifestRequest.Object?.Data?.ThemeManifests != null)
                {
                    resultObject.Object         = manifestRequest.Object.Data.ThemeManifests;
                }
                else
                {
                    resultObject.Success        = false;
                    resultObject.Code           = -1;
                    resultObject.Message        = "No Themes Found";
                }                
            }

            return resultObject;
        }
        #endregion        

        #region Download Commands
        /// <summary>
        /// Returns without calling either callback if the portal is off, storage is denied, or a
        /// download is running. Callbacks are registered only when a download actually starts.
        /// </summary>
        public void DownloadAndApplyTheme(ConfigPortalThemeManifestEntry theme, Action onComplete, Action onDownloadError)
        {
            //First check that the portal demo is enabled and storage can be accessed
            if (!PortalDemo || !CanAccessStorage())
            {
                return;
            }

            //Then that a download isn't already in progress
            if (Downloading)
            {
                return;
            }

            //Then start the download
            Downloading             = true;

            if (onComplete != null)
            {
                OnZipDownloaded    += onComplete;
            }

            if (onDownloadError != null)
            {
                OnZipDownloadedError += onDownloadError;
            }

            //Begin the download
            m_themeDownloadService.DownloadAndApplyTheme(theme);
        }

        /// <summary>
        /// Also called with null when a theme is reverted, and the ?. operators then store null
        /// GUID and MD5 before saving.
        /// </summary>
        public void OnZipThemeChanged(ConfigPortalThemeManifestEntry theme)
        {
            Downloading                     = false;

            //Store the applied theme details
            CurrentSettings.CurrentThemeGUID = theme?.ThemeGuid;
            CurrentSettings.CurrentThemeMD5  = theme?.Md5Hash;
            SaveSettings();

            if (OnZipDownloaded != null)
            {
                OnZipDownloaded();
                // Cleared after invoking so a later download doesn't call this caller's callback
                // again.
                OnZipDownloaded             = null;
            }
        }

        /// <summary>
        /// Only clears the flag and fires the error callbacks; the saved settings are left
        /// unchanged.
        /// </summary>
        public void OnZipDownloadError()
        {
            Downloading                     = false;

            if (OnZipDownloadedError != null)
            {
                OnZipDownloadedError();
                OnZipDownloadedError        = null;
            }
        }
        #endregion

        #region Startup ConfigPortal Checks
        /// <summary>
        /// Get's the manifest for the current customer, Checks the current theme saved against it, downloads a new zip if necessary!
        /// </summary>
        public async Task PerformConfigPortalManifestCheck(Action onComplete, Action<string> onError, Action onDownloadError)
        {
            //First check that the demo file self exists, otherwise ConfigPortal wont be used
            if (!PortalDemo || !CanAccessStorage())
            {
                if (onComplete != null)
                {
                    onComplete();
                }

                return;
            }

            //Get the manifest for the customer to work out there current zip to download & apply
            Result<List<ConfigPortalThemeManifestEntry>> manifestRequest = await GetManifestForCustomer();

            if (manifestRequest == null || !manifestRequest.Success)
            {
                // A failed fetch is tolerated if the last contact is at most two days old. For
                // example, contact one day ago makes this true, so the code skips to onComplete
                // and keeps the current theme. A null CurrentSettings or contact three days ago
                // reports connection failure.
                bool oldManifest            = CurrentSettings != null && CurrentSettings.LastContactWithConfigPortal >= DateTime.Now.AddDays(-2);

                if (!oldManifest)
                {
                    if (onError != null)
                    {
                        onError(m_localiser.Get("config_portal_connection_failed"));
                    }

                    return;
                }                
            }
            else
            {
                //Store the response for use later
                CurrentSettings.CurrentManifest      = manifestRequest.Object;
                // The time saved here is what the two-day tolerance above measures against.
                CurrentSettings.LastContactWithConfigPortal = DateTime.Now;
                SaveSettings();

                //Work out the theme to load
                ConfigPortalThemeManifestEntry manifestEntry    = manifestRequest.Object.FirstOrDefault(x => x.ThemeGuid.Equals(CurrentSettings.CurrentThemeGUID));

                // The saved theme is no longer in the manifest, so it is reverted and its GUID and
                // MD5 are cleared. The revert also calls OnZipThemeChanged, which saves nulls
                // before these lines save empty strings.
                if (manifestEntry == null && !string.IsNullOrEmpty(CurrentSettings.CurrentThemeGUID))
                {
                    m_themeDownloadService.RevertBackToOriginalTheme();
                    CurrentSettings.CurrentThemeGUID = string.Empty;
                    CurrentSettings.CurrentThemeMD5  = string.Empty;
                    SaveSettings();                    
                }
                
                // Falls back first to the entry marked IsDefault and then to the first entry; an
                // empty manifest reaches the "no new theme" error.
                if (manifestEntry == null)
                {
                    manifestEntry       = manifestRequest.Object.FirstOrDefault(x => x.IsDefault);
                }

                if (manifestEntry == null)
                {
                    manifestEntry       = manifestRequest.Object.FirstOrDefault();
                }

                if (manifestEntry == null)
                {
                    if (onError != null)
                    {
                        onError(m_localiser.Get("config_portal_no_new_theme"));
                    }

                    return;
                }

                //Then start the download if the current md5 is different to the new themes md5
                if (!manifestEntry.Md5Hash.Equals(CurrentSettings.CurrentThemeMD5))
                {
                    // onComplete is handed to the download and fires later through
                    // OnZipThemeChanged, so the method returns here instead of calling it now.
                    // After a revert the saved MD5 is empty, so any entry with a hash triggers
                    // this path.
                    DownloadAndApplyTheme(manifestEntry, onComplete, onDownloadError);
                    return;
                }
            }

            //Return from the call
            if (onComplete != null)
            {
                // Reached when the MD5 matches the applied theme or when a failed fetch fell
                // within the two-day tolerance.
                onComplete();
            }
        }
        #endregion

        #region Journalling Methods
        /// <summary>
        /// Serialises CurrentSettings to JSON, turns it into UTF-8 bytes, encrypts them with the
        /// derived key and writes them as Base64 text, overwriting the file.
        /// </summary>
        public void SaveSettings()
        {
            string jsonSettings         = JsonConvert.SerializeObject(CurrentSettings);

            byte[] jsonBytes            = Encoding.UTF8.GetBytes(jsonSettings);
            byte[] encryptedBytes       = m_cryptoService.Encrypt(jsonBytes, m_cryptoKey);
            string encodedJson          = Convert.ToBase64String(encryptedBytes, 0, encryptedBytes.Length);
            m_fileService.WriteText(m_filePath, encodedJson);
        }

        /// <summary>
        /// Resets to a fresh instance first, so with no file the defaults remain. Otherwise the
        /// helper reverses the Base64 and encryption steps of SaveSettings.
        /// </summary>
        public void LoadSettings()
        {
            CurrentSettings             = new ConfigPortalSettings();

            if (!m_fileService.Exists(m_filePath))
            {
                return;
            }

            string encryptedSettings    = m_fileService.ReadText(m_filePath);
            CurrentSettings             = CryptographyHelper.DeserializeEncryptedJson<ConfigPortalSettings>(encryptedSettings, m_cryptoKey, m_cryptoService, m_logger);
        }
        #endregion

        /// <summary>
        /// Waits synchronously on the storage permission request, which may prompt the user, and
        /// returns whether it was granted.
        /// </summary>
        private bool CanAccessStorage()
        {
            var task                        = PermissionService.CheckAndRequestPermissionAsync(Permission.Storage);
            return task.Result;
        }

    }
}

/*
 * Asks the update service, through the REST client, about releases of this app and keeps the
 * results for callers to query. RetrieveUpdateStatus reads the locally skipped version, then
 * fetches the newest release and the full release list for this platform in parallel. Both
 * requests return nothing unless the UseAppManager setting is true. The query properties compare
 * those results with the installed version. A sign-in event, subscribed in the constructor,
 * deletes old installer files from the downloads folder under the same setting.
 */
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Consortium.Client.Core.Utility;
using Consortium.Model.AppManager;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Consortium.App.Core
{
    /// <summary>
    /// Latest release reported by the server: its version string and download URL.
    /// </summary>
    public class AppUpdateVersion
    {
        public string VersionString { get; set; }
        /// <summary>
        /// Parsed on every read with the Version constructor, so a null or malformed string throws
        /// here.
        /// </summary>
        public Version Version { get { return new Version(VersionString); } }
        public string URL { get; set; }
    }

    [ConsortiumService]
    public class AppManager : IAppManager
    {
        /// <summary>
        /// File holding the version the user chose to skip, as plain text.
        /// </summary>
        private const string c_path = "documents://app_skipped_version.txt";
        private const string c_useAppManager = "UseAppManager";

        private ISiestaClient m_client;
        private IFileService m_file;
        private IMobileApp m_app;
        private IMobileDevice m_device;
        private ILogger m_logger;
        private readonly IConfigurationService m_config;

        public AppUpdateVersion AvailableUpdate { get; private set; }

        private string m_appName;

        /// <summary>
        /// Platform key sent to the server: "androidos" for Android, "iphoneos" for iOS, empty for
        /// any other platform.
        /// </summary>
        private string PlatformString
        {
            get
            {
                var platform = string.Empty;
                if (m_device.Platform == Platform.Android)
                    platform = "androidos";

                else if (m_device.Platform == Platform.iOS)
                    platform = "iphoneos";

                return platform;
            }
        }

        private Version CurrentVersion
        {
            get
            {
                // Parsed from the app's reported version on every read; Version.Parse throws if
                // that string is not a valid version.
                return Version.Parse(m_app.Version);
            }
        }
        private Version SkippedVersion { get; set; }

        /// <summary>
        /// Starts empty in the constructor so IsCurrentVersionAvailable can run before any
        /// retrieval.
        /// </summary>
        private List<AppModel> m_allVersions;

        public bool IsNewVersionAvailable
        {
            // True only for a strictly higher version, e.g. 2.1 against an installed 2.0.5, since
            // minor 1 beats minor 0.
            get { return (AvailableUpdate != null && AvailableUpdate.Version > CurrentVersion); }
        }

        public bool IsCurrentVersionAvailable
        {
            // Compares each listed entry's Version with the installed version's ToString form,
            // which is normalised, e.g. "1.2" for an installed "1.02".
            get { return m_allVersions.Any(item => item.Version.Equals(CurrentVersion.ToString())); }
        }

        public bool IsNewVersionSkipped
        {
            // Version.Equals compares every component, so a skipped 2.1 does not match an offered
            // 2.1.0, and a null skipped version never matches.
            get { return (IsNewVersionAvailable && AvailableUpdate.Version.Equals(SkippedVersion)); }
        }

        public bool IsAnyVersionAvailable
        {
            get
            {
                // False before any successful retrieval and whenever the list came back null or
                // empty.
                return m_allVersions != null && m_allVersions.Count > 0;
            }
        }

        public AppManager(IConsortiumClientProvider appManagerRestClient,
                          ISessionEventService sessionEvents,
                          IFileService file,
                          IMobileApp app,
                          IMobileDevice device,
                          IConfigurationService config,
                          ILogger logger)
        {
            sessionEvents.OnSignIn += OnSignIn;
            m_client = appManagerRestClient.Client;
            m_file = file;
            m_app = app;
            m_device = device;
            m_logger = logger;
            m_allVersions = new List<AppModel>();
            m_config = config;

            // Used by CleanupDownloads to recognise this app's installer files.
            m_appName = config.AppConfig.GetString("AppName");

            // This folder may be missing, so create it if not there. The app doesn't need it until it wants to do the updates.
            if (!m_file.Exists("downloads://"))
            {
                m_file.MkDir("downloads://");
            }
        }

        public async Task RetrieveUpdateStatus()
        {
            SkippedVersion = ReadSkippedVersion();
            // Both requests start before either is awaited, so they run concurrently; the list is
            // awaited first.
            var getAllVersions = GetAllAvailableVersions();
            var availableUpdateOperation = GetNextAvailableVersion();

            var allVersions = await getAllVersions;
            // A null result, from a disabled setting or a failed call, becomes an empty list.
            if (allVersions != null)
            {
                m_allVersions = allVersions.ToList();
            }
            else
            {
                m_allVersions = new List<AppModel>();
            }

            AvailableUpdate = await availableUpdateOperation;
        }



        /// <summary>
        /// Returns null unless the setting is on, the call succeeds and the response includes both
        /// the app entry and a download URL; the result's URL is taken from DownloadLink. The
        /// response time is logged before success is checked.
        /// </summary>
        private async Task<AppUpdateVersion> GetNextAvailableVersion()
        {
            // Result
            AppUpdateVersion updateVersion = null;

            // Ignore if we dont have the setting to peek for updates.
            if (m_config.AppConfig.GetBoolean(c_useAppManager, false) == false)
            {
                return updateVersion;
            }

            // Update Request
            var request = new GetAppRequest()
            {
                Platform = PlatformString,
                BundleId = m_app.Id.ToLower()
            };

            // Make API Call
            var response = await m_client.Get<GetAppResponse>(request);
            // Track API Call responseMs
            m_logger.Info("GetVersionInfo: {0}ms", response.ResponseMs);

            // Success Call
            if (response.Success)
            {
                if (response.Object != null)
                {
                    if (response.Object.App != null)
                    {
                        if (response.Object.DownloadUrl != null)
                        {
                            updateVersion = new AppUpdateVersion()
                            {
                                VersionString = response.Object.App.Version,
                                URL = response.Object.DownloadLink,
                            };
                        }
                    }
                }
            }
            else // Error Call
            {
                // Cannot get details of last update - log the information.
                m_logger.Info("GetVersionInfo Failed: {0}", response.Message);
            }

            return updateVersion;
        }

        /// <summary>
        /// Yields null when the setting is off, the call fails or the response body is null; only a
        /// failed call is logged.
        /// </summary>
        private async Task<IEnumerable<AppModel>> GetAllAvailableVersions()
        {

            // Ignore if we dont have the setting to peek for updates.
            if (m_config.AppConfig.GetBoolean(c_useAppManager, false) == false)
            {
                return null;
            }

            var request = new GetListRequest()
            {
                Platform = PlatformString
            };

            //Make API call
            var response = await m_client.Get<GetListResponse>(request);
            if (response.Success)
            {
                var list = response.Object;
                if (list != null)
                {
                    return list.Apps;
                }
            }
            else
            {
                // Cannot get details of last update - log the information.
                m_logger.Info("GetVersionInfo Failed: {0}", response.Message);
            }

            return null;
        }

        /// <summary>
        /// A null version is ignored; otherwise the file is overwritten with the version's text,
        /// which ReadSkippedVersion parses on the next retrieval.
        /// </summary>
        public void SkipVersion(Version versionToSkip)
        {
            if (versionToSkip != null)
            {
                m_file.WriteText(c_path, versionToSkip.ToString());
            }
        }

        private Version ReadSkippedVersion()
        {
            // Any exception from reading the file or parsing its text is logged and treated as no
            // skipped version.
            Version skippedVersion = null;
            try
            {
                var versionStr = m_file.ReadText(c_path);

                if (!string.IsNullOrEmpty(versionStr))
                {
                    skippedVersion = new Version(versionStr);
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex, "Unable to read skipped version.");
            }

            return skippedVersion;
        }

        private void CleanupDownloads()
        {
            // Builds the marker for installer files, e.g. app name "My App" gives "myapp.v"; any
            // file whose path contains it is deleted.
            var appName = m_appName.Replace(" ", string.Empty).ToLower();
            var versionCheckString = $"{appName}.v";
            foreach (var file in m_file.Files("downloads://"))
            {
                if (file.Contains(versionCheckString))
                {
                    // This is an old install file - delete it.
                    m_file.Delete(file);
                }
            }
        }

        /// <summary>
        /// Cleanup runs only when the update setting is on.
        /// </summary>
        private void OnSignIn(object sender, EventArgs eArgs)
        {
            // Ignore if we dont have the setting to peek for updates.
            if (m_config.AppConfig.GetBoolean(c_useAppManager, false) == false)
            {
                return;
            }

            CleanupDownloads();
        }
    }
}

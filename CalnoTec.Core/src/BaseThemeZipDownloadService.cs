/*
 * Downloads a theme zip from a manifest entry's URL into a Themes folder and shows a spinner with
 * progress while it runs. It then passes the entry to the subclass's ApplyTheme and reports the
 * result through OnThemeUpdated or OnThemeDownloadError. IsBusy and m_currentThemeDownloading
 * carry state from DownloadAndApplyTheme to the completion handler, so only one download runs at a
 * time. Subclasses supply Initialise, ApplyTheme, RevertTheme and the document root in
 * m_documentThemePath. The spinner, alert and string services are resolved from the TinyIoC
 * container on first use. ApplyLastThemeDownloaded re-applies an entry saved as JSON if its zip is
 * still on disk.
 */
using System;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using CalnoTec.Core.ConfigPortal.Model;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using TinyIoC;

namespace CalnoTec.Core
{
    public abstract class BaseThemeZipDownloadService : IThemeZipDownloadService
    {
        /// <summary>
        /// Supplied by the constructor and used for every path check, read, write and delete in
        /// this class and its subclasses.
        /// </summary>
        protected readonly IFileService m_fileSystem;
        /// <summary>
        /// Set up, subscribed and cleared again for each download, so one client instance serves
        /// every download in turn.
        /// </summary>
        protected readonly IWebClientService m_client;
        /// <summary>
        /// This field and the next three are filled lazily by the private properties below; because
        /// they are protected, a subclass can assign them first and the container is then skipped.
        /// </summary>
        protected ISpinnerService m_spinnerService;
        protected IAlertBox m_alertService;
        /// <summary>
        /// Token returned by Show, which is needed to update and dismiss the same spinner.
        /// </summary>
        protected SpinnerToken m_waitingWheel;
        protected IStringService m_localiser;

        protected string c_assetZip     = "assets://Theme.zip";
        /// <summary>
        /// Read by ApplyLastThemeDownloaded as a JSON-serialised manifest entry.
        /// </summary>
        protected string c_lastThemeUsed= "documents://theme.saved";
        /// <summary>
        /// Root that GetRealDownloadPath puts in front of every download target; this class never
        /// assigns it, so a subclass has to.
        /// </summary>
        protected string m_documentThemePath;
        /// <summary>
        /// Holds the entry from the start of a download until the completion handler applies it; it
        /// is set to null on every failure branch.
        /// </summary>
        protected ConfigPortalThemeManifestEntry m_currentThemeDownloading;

        /// <summary>
        /// Resolves ISpinnerService from the container the first time it is read and reuses that
        /// instance afterwards.
        /// </summary>
        private ISpinnerService SpinnerService
        {
            get
            {
                if (m_spinnerService == null)
                {
                    m_spinnerService                = TinyIoCContainer.Current.Resolve<ISpinnerService>();
                }

                return m_spinnerService;
            }
        }

        private IAlertBox AlertService
        {
            get
            {
                if (m_alertService == null)
                {
                    m_alertService                  = TinyIoCContainer.Current.Resolve<IAlertBox>();
                }

                return m_alertService;
            }
        }

        private IStringService Localiser
        {
            get
            {
                if (m_localiser == null)
                {
                    m_localiser                     = TinyIoCContainer.Current.Resolve<IStringService>();
                }

                return m_localiser;
            }
        }

        /// <summary>
        /// Called with the entry that was applied, or with null when the theme is reverted to the
        /// original.
        /// </summary>
        public Action<ConfigPortalThemeManifestEntry> OnThemeUpdated { get; set; }
        public Action OnThemeDownloadError { get; set; }
        public bool IsBusy { get; set; }

        public abstract void Initialise();

        #region Constructor
        public BaseThemeZipDownloadService(IWebClientService client, IFileService fileService)
        {
            m_client                                = client;
            m_fileSystem                            = fileService;

            m_fileSystem.MkDir($"downloads://Themes");
        }
        #endregion

        #region Downloading
        /// <summary>
        /// Returns without any callback if a download is already running; calls made while IsBusy
        /// is true are dropped, not queued.
        /// </summary>
        public void DownloadAndApplyTheme(ConfigPortalThemeManifestEntry theme)
        {
            //Only allow one theme download at any one time
            if (IsBusy)
            {
                return;
            }

            IsBusy                                  = true;
            m_currentThemeDownloading               = theme;

            // The handlers are added on every call, and the completion handler removes them, so
            // each download has exactly one pair attached.
            m_client.Setup();
            m_client.DownloadFileCompleted          += OnDownloadThemeComplete;
            m_client.DownloadProgressChanged        += OnDownloadThemeProgress;

            //Show the spinner while downloading
            m_waitingWheel                          = SpinnerService.Show(string.Format(Localiser.Get("config_portal_downloading_theme"), theme.ThemeName));
            // The target is named after the theme GUID; for a GUID of abc it becomes
            // {m_documentThemePath}/Themes/abc.zip, the same file name that GetSchemeDownloadPath
            // builds.
            m_client.DownloadFileAsync(new Uri(theme.ThemeUrl), GetRealDownloadPath($"{theme.ThemeGuid}.zip"));
        }

        private void OnDownloadThemeProgress(object sender, DownloadProgressEventArgs e)
        {
            // Rewrites the text of the existing spinner with the localised percentage instead of
            // opening a new one.
            SpinnerService.Update(string.Format(Localiser.Get("config_portal_downloading_theme_percent"), e.ProgressPercentage), m_waitingWheel);
        }      

        /// <summary>
        /// Clears IsBusy before it notifies anyone, so a listener can start another download at
        /// once. It has three outcomes: success leads to ApplyTheme, an error shows its message,
        /// and a cancel shows the cancelled text.
        /// </summary>
        private void OnDownloadThemeComplete(object sender, DownloadCompletedEventArgs e)
        {
            //Free up the download
            IsBusy                                  = false;
            
            //Clear out the spinner and cleanup the clients events
            SpinnerService.Dismiss(m_waitingWheel);
            
            // Unsubscribing here matters because DownloadAndApplyTheme subscribes again on each
            // call; without it the handlers would run several times on later downloads.
            m_client.DownloadFileCompleted          -= OnDownloadThemeComplete;
            m_client.DownloadProgressChanged        -= OnDownloadThemeProgress;
            m_client.Clear();

            //Apply the theme and notify subscribers according to the result
            if (!e.Cancelled && e.Error == null)
            {
                #region Download successful
                //Apply Patch
                bool status                         = ApplyTheme(m_currentThemeDownloading);

                //If the theme was applied successfully, notify the listeners
                if (status)
                {
                    //Let anyone who's listening know we've updated the theme
                    if (OnThemeUpdated != null)
                    {
                        // Listeners get the entry only when ApplyTheme returned true.
                        OnThemeUpdated(m_currentThemeDownloading);
                    }
                }
                #endregion
                #region Failed to apply patch
                else
                {
                    //Otherwise notify the user that the application of the theme failed and trigger the on theme update to tell other listeners to revert back to the original zip
                    AlertService.ShowOK(Localiser.Get("config_portal_theme_failed"), string.Format(Localiser.Get("config_portal_failed_setting_theme"), Localiser.Get("config_portal_corrupt_theme")));

                    //Revert to original theme
                    m_currentThemeDownloading       = null;
                    // Reverting also raises OnThemeUpdated with null before OnThemeDownloadError
                    // fires, so listeners see both events for a corrupt theme.
                    RevertBackToOriginalTheme();

                    if (OnThemeDownloadError != null)
                    {
                        OnThemeDownloadError();
                    }
                }
                #endregion
            }
            #region Download failed
            else if (e.Error != null)
            {                
                // Shows the client's error message through the localised failure format.
                AlertService.ShowOK(Localiser.Get("config_portal_theme_failed"), string.Format(Localiser.Get("config_portal_theme_failed_with_code"), e.Error.Message, 2));
                m_currentThemeDownloading           = null;
                if (OnThemeDownloadError != null)
                {
                    OnThemeDownloadError();
                }
            }
            #endregion
            #region User Cancelled
            else
            {                
                AlertService.ShowOK(Localiser.Get("config_portal_theme_failed"), string.Format(Localiser.Get("config_portal_theme_failed_with_code"), Localiser.Get("config_portal_download_cancelled"), 3));
                m_currentThemeDownloading           = null;
                if (OnThemeDownloadError != null)
                {
                    OnThemeDownloadError();
                }
            }
            #endregion
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Builds the file-system path given to the web client, in the form root/Themes/filename.
        /// </summary>
        protected string GetRealDownloadPath(string filename)
        {
            return $"{m_documentThemePath}/Themes/{filename}";
        }

        /// <summary>
        /// Builds the scheme path for the same file, which IFileService calls such as Exists use.
        /// </summary>
        protected string GetSchemeDownloadPath(string filename)
        {
            return $"downloads://Themes/{filename}";
        }      

        /// <summary>
        /// Reads all of a into memory, deletes b if it already exists, then writes the bytes to b.
        /// </summary>
        protected void Copy(string a, string b)
        {
            byte[] data                             = m_fileSystem.ReadBytes(a);

            if (m_fileSystem.Exists(b))
            {
                m_fileSystem.Delete(b);
            }

            m_fileSystem.WriteBytes(b, data);
        }
        #endregion

        #region Load Last Theme
        /// <summary>
        /// Does nothing unless the saved file exists and parses to an entry. OnThemeUpdated is
        /// raised with that entry even when its zip is missing and ApplyTheme was never called.
        /// </summary>
        public void ApplyLastThemeDownloaded()
        {
            //Load the last theme used  
            if (m_fileSystem.Exists(c_lastThemeUsed))
            {
                ConfigPortalThemeManifestEntry theme        = m_fileSystem.ReadJSON<ConfigPortalThemeManifestEntry>(c_lastThemeUsed);
                
                if (theme != null)
                {
                    bool status                             = m_fileSystem.Exists(GetSchemeDownloadPath($"{theme.ThemeGuid}.zip"));

                    if (status)
                    {
                        ApplyTheme(theme);
                    }

                    if (OnThemeUpdated != null)
                    {
                        OnThemeUpdated(theme);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets the subclass restore its original theme, then reports null to listeners so they
        /// drop the stored theme.
        /// </summary>
        public void RevertBackToOriginalTheme()
        {
            //Revert back to the original theme
            RevertTheme();

            if (OnThemeUpdated != null)
            {
                OnThemeUpdated(null);
            }
        }
        
        /// <summary>
        /// The return value chooses the path in the completion handler: true notifies
        /// OnThemeUpdated, and false reverts and raises the download error.
        /// </summary>
        protected abstract bool ApplyTheme(ConfigPortalThemeManifestEntry theme);
        protected abstract void RevertTheme();
    }
}

/*
 * Base class for an app module that works against one selected site at a time. Setup stores the
 * client, has the subclass create its settings service, loads the current site through ChangeSite,
 * and runs Init only if that load succeeds. ChangeSite raises SiteBegin and asks the settings
 * service to set up for the site. On success it copies the site, settings and time offset into the
 * module, lets subclasses store the site and do their own loading, and raises SiteEnd with the
 * outcome. An override site and settings can shadow the stored ones in CurrentSite and
 * SiteSettings until reverted, while ActualCurrentSite and ActualSiteSettings always read the
 * stored values.
 */
using PELDAVIK.WFM.API;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using Consortium.App.Core;
using System;
using System.Threading.Tasks;
using Siesta;
using Consortium.Client.Core;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.App
{
    public abstract class SiteManagerFunctionModule : IAppModule
    {
        /// <summary>
        /// When non-null, the override fields win over m_currentSite and m_siteSettings in
        /// CurrentSite and SiteSettings. They are set only by OverrideSite and cleared by
        /// RevertSiteOverride.
        /// </summary>
        PELDAVIKModule.Site m_overrideSite;
        PELDAVIKModule.Site m_currentSite;

        /// <summary>
        /// Each settings field is checked on its own, so an override site can be paired with the
        /// stored settings if OverrideSite gets null settings.
        /// </summary>
        PELDAVIKSiteSettings m_overrideSiteSettings;
        PELDAVIKSiteSettings m_siteSettings;

        public abstract string Id { get; }
        public abstract string Title { get; }

        public abstract Type FirstViewModel { get; }
        public abstract Type EditEnvironmentVM { get; }
        public abstract IAppDrawer[] Drawers { get; }
        public abstract IAppSession[] Sessions { get; }

        protected abstract void SetupModuleSettingsService();
        protected IModuleSettingsService ModuleSettingsService { get; set; }

        /// <summary>
        /// An empty key makes CanChangeSite false, so a subclass has to override this to allow site
        /// switching.
        /// </summary>
        public virtual string ChangeSiteLocalisationKey
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string ChangeSiteSpinnerLocalisationKey
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// ChangeSite raises this before each settings setup, with null event args.
        /// </summary>
        public event EventHandler SiteBegin;
        /// <summary>
        /// Sitemanagers can call this handler after
        /// they perform tasks to setup a new site
        /// </summary>
        public event EventHandler<bool> SiteEnd;

        protected virtual void OnSiteBegin(EventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed after the null check
            // is not invoked as null.
            EventHandler handler = SiteBegin;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnSiteEnd(bool e)
        {
            EventHandler<bool> handler = SiteEnd;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// True only with more than one site and a non-empty key; for example, two sites with an
        /// empty key still give false. AvailableSites must be assigned before this is read.
        /// </summary>
        public bool CanChangeSite
        {
            get
            {
                return AvailableSites.Length > 1 && !string.IsNullOrEmpty(ChangeSiteLocalisationKey);
            }
        }
        public PELDAVIKModule.Site[] AvailableSites { get; set; }
        /// <summary>
        /// The getter returns the override site when one is set. The setter always writes the
        /// stored site and leaves any override in place.
        /// </summary>
        public PELDAVIKModule.Site CurrentSite
        {
            get
            {
                // Overriden site is for Punch.cs duck punching
                // sites without having to resetup whole module
                if (m_overrideSite != null)
                {
                    return m_overrideSite;
                }
                return m_currentSite;
            }
            set
            {
                m_currentSite = value;
            }
        }

        /// <summary>
        /// Always the stored site, ignoring any override.
        /// </summary>
        public PELDAVIKModule.Site ActualCurrentSite
        {
            get
            {
                return m_currentSite;
            }
        }

        /// <summary>
        /// Uses the same precedence as CurrentSite, and the setter writes only the stored settings.
        /// </summary>
        public virtual PELDAVIKSiteSettings SiteSettings
        {
            get
            {
                // Overriden site settings are for Punch.cs duck punching
                // sites settings without having to resetup whole module
                if (m_overrideSiteSettings != null)
                {
                    return m_overrideSiteSettings;
                }
                return m_siteSettings;
            }
            set
            {
                m_siteSettings = value;
            }
        }

        /// <summary>
        /// Always for actual current sites settings. Ignores overrides.
        /// </summary>
        public PELDAVIKSiteSettings ActualSiteSettings
        {
            get
            {
                return m_siteSettings;
            }
        }

        /// <summary>
        /// Offset of the server time from GMT.
        /// </summary>
        public TimeSpan ServerTimeOffset { get; protected set; }

        /// <summary>
        /// Set by Setup and passed to the settings service on every site change.
        /// </summary>
        protected ISiestaClient Client { get; private set; }

        /// <summary>
        /// Called by Setup only after the first site change succeeds.
        /// </summary>
        protected abstract void Init();

        /// <summary>
        /// SetupModuleSettingsService must run before ChangeSite, because ChangeSite calls
        /// ModuleSettingsService.Setup. Returns the result of that first site change.
        /// </summary>
        public async Task<bool> Setup(ISiestaClient client)
        {
            Client = client;
            SetupModuleSettingsService();

            // Loads whatever CurrentSite reports at this point, which is the override site if one
            // is set.
            var result = await ChangeSite(CurrentSite, 500);

            if (result)
            {
                Init();
            }

            return result;
        }

        public virtual async Task<bool> ChangeSite(PELDAVIKModule.Site site, int minimumWait = 500)
        {
            // SiteBegin fires before setup. SiteEnd follows on both paths: with false if setup
            // fails, otherwise with the result of SetupModuleForNewSite.
            if (SiteBegin != null)
            {
                SiteBegin(this, null);
            }


            var result = await ModuleSettingsService.Setup(Client, site);

            // On failure the module's site, settings and offset keep their previous values.
            if (result == false)
            {
                if (SiteEnd != null)
                {
                    SiteEnd(this, false);
                }
                return false;
            }

            // These are copied only after a successful setup and before StoreSite and
            // SetupModuleForNewSite, so both of those see the new values.
            CurrentSite = site;
            SiteSettings = ModuleSettingsService.SiteSettings;
            ServerTimeOffset = ModuleSettingsService.ServerTimeOffset;


            // No-op by default; a subclass overrides it to keep the active site.
            StoreSite();

            //Stay Here while we process
            var input = await SetupModuleForNewSite();

            if (SiteEnd != null)
            {
                SiteEnd(this, input);
            }
            return input;
        }

        /// <summary>
        /// The default yields once so the continuation runs asynchronously, then reports success.
        /// </summary>
        protected virtual async Task<bool> SetupModuleForNewSite()
        {
            // In case module does not need to check for any special missing data,
            // just yield for complete async and return a success flag.
            await Task.Yield();
            return true;
        }

        /// <summary>
        /// Shadows what CurrentSite and SiteSettings return without changing the stored values or
        /// running a site change. Passing null for either argument leaves that value unshadowed.
        /// </summary>
        public void OverrideSite(PELDAVIK.WFM.API.PELDAVIKModule.Site site,
                                 PELDAVIKSiteSettings siteSettings)
        {
            m_overrideSite = site;
            m_overrideSiteSettings = siteSettings;
        }

        /// <summary>
        /// Clears both overrides so the stored site and settings show through again.
        /// </summary>
        public void RevertSiteOverride()
        {
            m_overrideSite = null;
            m_overrideSiteSettings = null;
        }

        /// <summary>
        /// Method for modules to store the active site
        /// if applicable.
        /// </summary>
        protected virtual void StoreSite()
        {
        }
    }
}

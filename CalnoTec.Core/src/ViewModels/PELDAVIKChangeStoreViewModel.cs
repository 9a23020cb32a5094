/*
 * Full-screen picker for choosing a site within a function module. OnViewInit looks up the module
 * named by the "module" value, sets the title and analytics name, subscribes to the filtered site
 * stream, and asks the site service for that module's sites. Typing into CurrentSearchText updates
 * the service's filter. The service then pushes a new list that replaces OrgUnits. Choosing a site
 * asks the module to change site, and the view closes with a ChangeStoreOperationResult only when
 * that succeeds or no module was found.
 */
using System;
using Consortium.Client.Core;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using System.Collections.Generic;
using System.Linq;
using Consortium.App.Core;

namespace CalnoTec.Core.ViewModels
{
    public class PELDAVIKChangeStoreViewModel : WFMViewModel
    {
        public Site[] OrgUnits
        {
            get => _sites;
            set
            {
                _sites = value;
                RaisePropertyChanged(() => OrgUnits);
            }
        }

        public string CurrentSearchText
        {
            get => _currentSearchText;
            set
            {
                _currentSearchText = value;
                // Changing the text refilters the site list. The results come back through
                // onFilteredSitesChanged, not from this call.
                _filteredSiteService.SetFilter(CurrentSearchText);
                RaisePropertyChanged(() => CurrentSearchText);
            }
        }

        public string CurrentTextHint
        {
            get => _currentHintText;
            set
            {
                _currentHintText = value;
                RaisePropertyChanged(() => CurrentTextHint);
            }
        }

        private string m_analyticsViewModelName;
        /// <summary>
        /// Remains null unless the module id is one of the three cases handled in OnViewInit.
        /// </summary>
        protected override string AnalyticsViewModelName
        {
            get { return m_analyticsViewModelName; }
        }

        private Site[] _sites;
        private string _currentSearchText;
        private string _currentHintText;

        private readonly IMobileDevice _mobileDevice;
        private readonly IAlertBox _alertBox;
        private readonly IJDASessionService _peldavikSessionService;
        private readonly PELDAVIKFilteredSiteService _filteredSiteService;

        private CalnoTec.Core.App.SiteManagerFunctionModule m_module;

        public PELDAVIKChangeStoreViewModel(PELDAVIKFilteredSiteService filteredSiteService, IMobileDevice mobileDevice, IAlertBox alertBox, IConfigurationService configuration, IStringService stringService, IJDASessionService peldavikSessionService) : base(configuration, stringService)
        {
            _filteredSiteService = filteredSiteService;
            _mobileDevice = mobileDevice;
            _alertBox = alertBox;
            _peldavikSessionService = peldavikSessionService;
            CurrentTextHint = Localiser.Get("change_store_search");
        }

        public void OnCancelOrg()
        {
            // Clearing the text goes through the setter, so the filter is also reset and the full
            // site list returns.
            CurrentSearchText = string.Empty;
        }

        private void onFilteredSitesChanged(List<Site> newSites)
        {
            // Copies the list into an array, because OrgUnits is exposed as an array.
            OrgUnits = newSites.ToArray();
        }

        public override void OnViewInit(IConfiguration values)
        {
            if (values.HasValue("module"))
            {
                m_module = _peldavikSessionService.GetModuleById(values.GetString("module"));
            }
            if (m_module != null)
            {
                // The title text comes from the module's own localisation key, so each module can
                // label the screen differently.
                Title = Localiser.Get(m_module.ChangeSiteLocalisationKey);
                switch (m_module.Id)
                {
                    case "sitemgr":
                        m_analyticsViewModelName = "MGR: Change Store";
                        break;
                    case "ess":
                        m_analyticsViewModelName = "ESS: Change Store";
                        break;
                    case "dm":
                        m_analyticsViewModelName = "DM: Change District";
                        break;
                }
            }

            // The subscription is made before GetSites so the list that call produces is received
            // here. GetSites is called even when no module was resolved.
            _filteredSiteService.FilteredSites.Subscribe(onFilteredSitesChanged);
            _filteredSiteService.GetSites(m_module);

            // The base initialisation runs last, after Title and the analytics name have been set.
            base.OnViewInit(values);
        }

        public async void OnSelectOrg(Site site)
        {
            // Without a module there is nothing to change the site through, so the view closes
            // straight away as Unsuccessful.
            if (m_module == null)
            {
                _alertBox.ShowOK("ERROR", "Change Site Module not found", null);
                Close(ChangeStoreOperationResult.Unsuccessful);
                return;
            }
            // On failure the view stays open so the user can pick again. The alert depends on
            // whether the device reports being offline.
            var success = await m_module.ChangeSite(site, 500);
            if (success)
            {
                Close(ChangeStoreOperationResult.Successful);
            }
            else if (_mobileDevice.NetworkStatus == NetworkStatus.Offline)
            {
                _alertBox.ShowOK(Localiser.Get("no_internet_header"), Localiser.Get("no_internet_body"), null);
            }
            else
            {
                _alertBox.ShowOK(Localiser.Get("change_store_failed_message_title"), Localiser.Get("change_store_failed_message"), null);
            }
        }
    }
}

/*
 * Side drawer view model. On tablets it switches sites inline; on phones it opens
 * PELDAVIKChangeStoreViewModel. It also keeps track of which page is showing so it can reselect it
 * after a change. The constructor subscribes to the filtered site stream and to a sum of every
 * notification count source. While the view is open, the session's SiteBegin and SiteEnd events
 * show and dismiss a spinner. OnSelectMenu and ShowViewModel record the current view model type,
 * which ReselectCurrentDrawerItem uses to reload the same page after a successful site change.
 * PostProcessDrawerItems appends a settings entry when app settings are enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Extensions;
using Consortium.App.Core.Services;
using static PELDAVIK.WFM.API.PELDAVIKModule;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// Side menu: shows the summed notification count, switches store inline on tablets or through
    /// PELDAVIKChangeStoreViewModel on phones, and adds a settings entry.
    /// </summary>
    public class PELDAVIKDrawerViewModel : AppDrawerViewModel
    {
        public string CurrentSearchText
        {
            get => _currentSearchText;
            set
            {
                _currentSearchText = value;
                // Feeds the same filter service as SearchText, so either property can drive the
                // inline site list.
                m_filteredSiteService.SetFilter(CurrentSearchText);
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

        public override int DrawerIconNotificationCount => m_DrawerIconNotificationCount;

        private bool m_showOrgUnits;
        public bool ShowOrgUnits
        {
            get => m_showOrgUnits;
            set
            {
                m_showOrgUnits = value;
                RaisePropertyChanged(() => ShowOrgUnits);
                //Necessary since these values change when the drawer is closed
                if (!ShowOrgUnits)
                {
                    RaisePropertyChanged(() => DrawerIndex);
                    RaisePropertyChanged(() => DrawerSection);
                }
            }
        }

        public string Background
        {
            get => m_background;
            set
            {
                m_background = value;
                RaisePropertyChanged(() => Background);
            }
        }
        public string UserFullName => m_peldavikSession.SessionData.USER_FULL_NAME;
        public List<Site> OrgUnits { get => m_orgUnits; set { m_orgUnits = value; RaisePropertyChanged(() => OrgUnits); } }
        /// <summary>
        /// Raises no change notification. It only holds the module chosen in OnModuleChangeSite
        /// until OnSelectOrg uses it.
        /// </summary>
        public string OrgUnitsModuleID { get => m_orgUnitsModuleID; set { m_orgUnitsModuleID = value; } }
        public string SearchPlaceholderText { get => m_searchPlaceholderText; set{m_searchPlaceholderText = value; RaisePropertyChanged(() => SearchPlaceholderText);} }
        public string SearchText{get => m_searchText; set{m_searchText = value; m_filteredSiteService.SetFilter(m_searchText); RaisePropertyChanged(() => SearchText);}}

        private IJDASessionService m_peldavikSession;
        protected readonly IThemeService m_themeService;
        protected readonly ISpinnerService m_spinner;
        protected readonly PELDAVIKFilteredSiteService m_filteredSiteService;
        protected readonly IMobileDevice m_mobileDevice;
        protected readonly ITermsOfUseService m_termsOfUseService;
        protected readonly IAppSettingsService m_appSettingsService;
        protected readonly ILoginMessagePopupService m_loginMessagePopupService;

        protected SpinnerToken m_spinnerToken;
        private List<Site> m_orgUnits;
        private string m_orgUnitsModuleID;
        private string m_searchPlaceholderText;
        private string m_searchText;
        private string _currentSearchText;
        private string _currentHintText;

        private int m_DrawerIconNotificationCount = 0;
        private string m_background;
        private Type _currentViewModelType;

        public PELDAVIKDrawerViewModel(AppService app, SessionService session, IAlertBox alertBox, IJDASessionService peldavikSession,
            ISpinnerService spinner, IConfigurationService configuration, IStringService stringService,
            IThemeService themeService, PELDAVIKFilteredSiteService filteredSiteService, IMobileDevice mobileDevice,
            ITermsOfUseService termsOfUseService, IAppSettingsService appSettingsService, ILoginMessagePopupService loginMessagePopupService) : base(app, session, spinner, alertBox, configuration, stringService)
        {
            m_peldavikSession = peldavikSession;
            m_spinner = spinner;
            m_themeService = themeService;
            m_mobileDevice = mobileDevice;
            m_filteredSiteService = filteredSiteService;
            m_termsOfUseService = termsOfUseService;
            m_appSettingsService = appSettingsService;
            m_loginMessagePopupService = loginMessagePopupService;
            m_filteredSiteService.FilteredSites.Subscribe(OnFilteredSitesChanged);
            UseModuleSectionWhenOnlyOneSection = true;
            SearchPlaceholderText = Localiser.Get("change_store_search");
            //Gets all the singletons of notification count resources then combines the latest values of all their properties
            IEnumerable<IObservable<int>> notificationCountProps = TinyIoCContainer.Current.ResolveAllSingletons<INotificationCountSource>().Select(source => source.NotificationCount);
            // CombineLatest emits only once every source has produced a value. After that, each
            // change re-sums the latest values, so sources at 2 and 3 give 5, and 3 once the first
            // drops to 0.
            notificationCountProps.CombineLatest().Select(obs => obs.Sum()).Subscribe(onNotificationCountChanged);
        }

        private void onNotificationCountChanged(int newValue)
        {
            m_DrawerIconNotificationCount = newValue;
            RaisePropertyChanged(() => DrawerIconNotificationCount);
        }

        public override async void OnViewInit(IConfiguration values)
        {
            Background = m_themeService.GetBackgroundPath();

            base.OnViewInit(values);

            await m_termsOfUseService.LoadStateAsync();
            // The terms of use state must finish loading before this check. When updated terms are
            // shown, the post-login popup is not shown on this pass.
            bool termsUpdated = m_termsOfUseService.ShouldShowToS(m_peldavikSession.Username);
            if (termsUpdated)
            {
                ShowViewModel<TermsOfUseViewModel>(ViewShowType.Modal);
            }
            else
            {
                await m_loginMessagePopupService.ShowPostLoginPopup();
            }
        }

        public override void OnViewOpened()
        {
            // These handlers are attached only while the view is open and detached in
            // OnViewClosed, so they are not added twice if the view reopens.
            m_peldavikSession.SiteBegin += OnSiteBegin;
            m_peldavikSession.SiteEnd += OnSiteEnd;
        }

        public override void OnViewClosed()
        {
            m_peldavikSession.SiteBegin -= OnSiteBegin;
            m_peldavikSession.SiteEnd -= OnSiteEnd;
        }

        private void OnSiteBegin(object sender, EventArgs args)
        {
            // Any spinner still showing from an earlier change is dismissed first, so spinners
            // never stack.
            if (m_spinnerToken != null)
            {
                m_spinner.Dismiss(m_spinnerToken);
            }
            string spinnerString = "changing_site";
            // Senders that are not a SiteManagerFunctionModule fall back to the "changing_site"
            // text.
            SiteManagerFunctionModule module = sender as SiteManagerFunctionModule;
            if(module != null)
            {
                spinnerString = module.ChangeSiteSpinnerLocalisationKey;
            }
            m_spinnerToken = m_spinner.Show(Localiser.Get(spinnerString));
        }

        private void OnSiteEnd(object sender, bool success)
        {
            //Update drawers
            m_app.OnUpdateDrawers?.Invoke(this, EventArgs.Empty);

            if (m_spinnerToken != null)
            {
                m_spinner.Dismiss(m_spinnerToken);
                // The token is cleared so OnSiteBegin does not dismiss it a second time.
                m_spinnerToken = null;
            }
            DrawerOpen = false;
        }

        private int m_previousDrawerSection;
        private int m_previousDrawerItem;

        public override void OnViewWillReturn(IConfiguration values)
        {
            base.OnViewWillReturn(values);
            // Restores the section and item saved by the last non-modal selection in OnSelectMenu.
            DrawerSection = m_previousDrawerSection;
            DrawerIndex = m_previousDrawerItem;
        }

        public void OnReturn(ChangeStoreOperationResult result)
        {
            switch (result)
            {
                case ChangeStoreOperationResult.Successful:
                    // After a successful site change, the login popup may be shown again and the
                    // current page reloads for the new site. Cancelled and unsuccessful results
                    // change nothing.
                    m_loginMessagePopupService.CanBeShown = true;
                    ReselectCurrentDrawerItem();
                    break;
                case ChangeStoreOperationResult.Cancelled:
                case ChangeStoreOperationResult.Unsuccessful:
                default:
                    break;
            }
        }

        private void ReselectCurrentDrawerItem()
        {
            IAppDrawer menuItem = null;
            // Menus grouped into sections are searched one section at a time, and the first match
            // wins. A flat menu is searched directly.
            if (MenuItems is List<AppDrawerSection> sections)
            {
                foreach (AppDrawerSection section in sections)
                {
                    menuItem = FindCurrentDrawerItem(section.Items);
                    if (menuItem != null)
                    {
                        break;
                    }
                }
                //The current drawer item could not be found, pick the default
                if (menuItem == null)
                {
                    // Expects the first section to hold at least one item.
                    menuItem = (IAppDrawer)sections[0].Items[0];
                }
            }
            else
            {
                menuItem = FindCurrentDrawerItem(MenuItems);
                if (menuItem == null)
                {
                    menuItem = (IAppDrawer)MenuItems[0];
                }
            }
            OnSelectMenu(menuItem);
        }

        /// <summary>
        /// Returns the first entry whose Model equals the current view model type. Entries that do
        /// not implement IAppDrawer cannot match a non-null type.
        /// </summary>
        private IAppDrawer FindCurrentDrawerItem(IList items)
        {
            IAppDrawer result = null;
            foreach (var item in items)
            {
                IAppDrawer drawer = item as IAppDrawer;
                if (drawer?.Model == _currentViewModelType)
                {
                    result = drawer;
                    break;
                }
            }
            return result;
        }

        public override void OnSelectMenu(IAppDrawer item)
        {
            base.OnSelectMenu(item);
            // This type is what ReselectCurrentDrawerItem looks for after a site change.
            _currentViewModelType = item.Model;
            OnDrawerActivity(DrawerOpen);

            //Dont save off the previous drawer item if it was a modal, because the previous item is never restored
            if (item.ShowType != ViewShowType.Modal)
            {
                m_previousDrawerItem = DrawerIndex;
                m_previousDrawerSection = DrawerSection;
            }
        }

        public override void PostProcessDrawerItems(IList items)
        {
            base.PostProcessDrawerItems(items);

            // Nothing is added to an empty or missing menu.
            if (items == null || items.Count == 0)
            {
                return;
            }

            if (m_appSettingsService.IsEnabled)
            {
                // The settings entry joins the last section when the menu is sectioned. Otherwise
                // it is appended to the flat list.
                AppDrawerSection extraDrawerActions = items[items.Count-1] as AppDrawerSection;
                if(extraDrawerActions != null)
                {
                    extraDrawerActions.Items.Add(new AppDrawer(Localiser.Get("draweritem_settings"), "peldavik://Icons/Settings.png", typeof(AppSettingsViewModel), string.Empty));
                }
                else
                {
                    items.Add(new AppDrawer(Localiser.Get("draweritem_settings"), "peldavik://Icons/Settings.png", typeof(AppSettingsViewModel), string.Empty));
                }
            }
        }

        public void OnModuleChangeSite(string module)
        {
            OrgUnitsModuleID = module;
            // Tablets load the module's sites into the inline list inside the drawer. Phones open
            // the full-screen picker and pass the module id under the "module" key that it reads.
            if (m_mobileDevice.IsTablet)
            {
                m_filteredSiteService.GetSites(m_peldavikSession.GetModuleById(module));
                ShowOrgUnits = true;
            }
            else
            {
                ShowViewModel<PELDAVIKChangeStoreViewModel>(new { module = module } );
            }
        }

        public async void OnSelectOrg(Site site)
        {
            //No module selected
            if (string.IsNullOrEmpty(OrgUnitsModuleID))
            {
                return;
            }
            SiteManagerFunctionModule module = m_peldavikSession.GetModuleById(OrgUnitsModuleID);
            if (module == null)
            {
                return;
            }
            // The id is cleared before the await, so a second selection made while the change is
            // still running returns at the check above.
            OrgUnitsModuleID = string.Empty;


            var success = await module.ChangeSite(site, 500);
            if (success)
            {
                // Reloads the page that was showing, so it picks up the new site.
                ReselectCurrentDrawerItem();
            }
            else if (m_mobileDevice.NetworkStatus == NetworkStatus.Offline)
            {
                m_alertBox.ShowOK(Localiser.Get("no_internet_header"), Localiser.Get("no_internet_body"), null);
            }
            else
            {
                m_alertBox.ShowOK(Localiser.Get("change_store_failed_message_title"), Localiser.Get("change_store_failed_message"), null);
            }
        }

        public void OnCancelOrg()
        {
            ShowOrgUnits = false;
            // Clearing the text goes through the setter, which also resets the site filter.
            CurrentSearchText = string.Empty;
        }

        private void OnFilteredSitesChanged(List<Site> newSites)
        {
            OrgUnits = newSites;
        }

        protected override void ShowViewModel(Type viewModelType, object parameters = null, ViewShowType showType = ViewShowType.Replace, Type attachTarget = null)
        {
            // Only the first view shown is recorded here. Later menu choices update the type in
            // OnSelectMenu. This gives ReselectCurrentDrawerItem a target before any menu item has
            // been picked.
            if (_currentViewModelType == null)
            {
                _currentViewModelType = viewModelType;
            }
            base.ShowViewModel(viewModelType, parameters, showType, attachTarget);
        }
    }
}

/*
 * Shared base for the web page screens. At construction it sets the company-info title, uses the
 * site name as the subtitle, and reads the navigation bar and native browser options from
 * configuration; OnBack simply closes the view.
 */
using PELDAVIK.WFM.API;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ViewModels
{
    public abstract class BaseWebViewModel : WFMViewModel
    {
        protected readonly IESSConfigurationService m_essConfigService;

        private string m_subtitle;
        public string Subtitle
        {
            get
            {
                return m_subtitle;
            }
            set
            {
                m_subtitle = value;
                RaisePropertyChanged(() => Subtitle);
            }
        }
        private bool m_showNavigationBar;
        public bool ShowNavigationBar
        {
            get
            {
                return m_showNavigationBar;
            }
            set
            {
                m_showNavigationBar = value;
                RaisePropertyChanged(() => ShowNavigationBar);
            }
        }
        private bool m_canOpenUrlInNativeBrowser;
        public bool CanOpenUrlInNativeBrowser
        {
            get
            {
                return m_canOpenUrlInNativeBrowser;
            }
            set
            {
                m_canOpenUrlInNativeBrowser = value;
                RaisePropertyChanged(() => CanOpenUrlInNativeBrowser);
            }
        }

        public BaseWebViewModel(IModuleSettingsService moduleSettings, IConfigurationService configService, IStringService stringService, 
            IESSConfigurationService essConfigService)
            : base(configService, stringService)
        {
            m_essConfigService = essConfigService;

            // Every subclass starts with the same company-info title.
            this.Title = stringService.Get("mgr_companyinfo_title");

            // The subtitle is null when either moduleSettings or its SiteSettings is null.
            Subtitle = moduleSettings != null ? moduleSettings.SiteSettings?.Name : null;
            // Both flags are read once here and are not refreshed if configuration changes later.
            ShowNavigationBar = essConfigService.ShowNavigationOptionInCompanyInfoPage;
            CanOpenUrlInNativeBrowser = essConfigService.CanRedirectToNativeBrowser;
        }

        public void OnBack()
        {
            Close();
        }
    }
}

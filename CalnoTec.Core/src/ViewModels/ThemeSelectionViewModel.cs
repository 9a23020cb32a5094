/*
 * Lists the available themes and applies the one the user picks. Themes come either from the
 * "Themes" configuration value or, when "Portal" is set, from a manifest downloaded from the
 * config portal. CurrentThemeIndex is kept pointing at the applied theme by name. A theme with a
 * URL is downloaded and applied through the portal asynchronously; one without a URL is set by
 * name at once. Either way the view goes back on success. ChangingTheme blocks new selections and
 * closing while a download is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Private;
using System.Threading.Tasks;
using CalnoTec.Core.ConfigPortal.Model;
using Consortium.App.Core;

namespace CalnoTec.Core.ViewModels
{
	public class ThemeSelectionViewModel : AppViewModel
    {
        private readonly IConfigPortalService m_configPortal;
        private readonly WFMConfigurationService m_wfmConfigurationService;
        private readonly IAlertBox m_alertService;

        private List<ConfigPortalThemeManifestEntry> m_themes;
		public List<ConfigPortalThemeManifestEntry> Themes
		{ 
			get 
			{
				return m_themes; 
			}
			set
			{
				m_themes = value;
				RaisePropertyChanged(() => Themes);
			}	
		}

		/// <summary>
		/// True from the DownloadAndApplyTheme call until one of its two callbacks runs.
		/// </summary>
		private bool ChangingTheme
		{
			get;
			set;
		}

		private int m_currentThemeIndex;
		public int CurrentThemeIndex
		{ 
			get {
				return m_currentThemeIndex; 
			}
			set
			{
				m_currentThemeIndex = value;
				RaisePropertyChanged(() => CurrentThemeIndex);
			}	
		}

        private bool m_canRefresh;

        public bool CanRefresh
        {
            get { return m_canRefresh; }
            set
            {
                m_canRefresh = value;
                RaisePropertyChanged(() => CanRefresh);
            }
        }

        public ThemeSelectionViewModel(WFMConfigurationService configuration, IStringService stringService, IConfigPortalService configPortal, IAlertBox alertService)
		: base(configuration, stringService)
        {
			m_configPortal = configPortal;
            m_wfmConfigurationService = configuration;
            m_alertService = alertService;
		}

        public override async void OnViewReload()
        {
            base.OnViewReload();
            await DownloadManifest();
        }

        public async override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);

            if (values.HasValue("Themes"))
            {
                Themes = values.GetObject<List<ConfigPortalThemeManifestEntry>>("Themes");
                UpdateSelectedIndex();
            }

            if (values.GetBoolean("Portal"))
            {
                // Refresh is enabled only for the portal source, where a reload can download the
                // manifest again.
                CanRefresh = true;
                await DownloadManifest();
            }
        }

        private async Task DownloadManifest()
        {
            // Stops a reload that arrives during a download from starting a second request.
            if (Loading)
                return;

            Loading = true;

            if (Themes != null)
            {
                // The list is emptied in place before the request starts.
                Themes.Clear();
            }

            // The request starts before the delay, so the two run at once and the wait is the
            // longer of the two. For example, a 200 ms request still shows loading for 500 ms,
            // while a 900 ms one takes about 900 ms.
            var req = m_configPortal.GetManifestForCustomer();

            //Add mandatory delay to allow user to see it's doing something
            //and we don't just flick immediately back
            var del = Task.Delay(500);
            await del;

            Result<List<ConfigPortalThemeManifestEntry>> result = await req;
            if (result.Success)
            {
                Themes = result.Object;
            }
            else
            {
                m_alertService.ShowOK(Localiser.Get("config_portal_connection_failed"), result.Message);
                // On failure Themes is still the emptied list; the notification is raised again so
                // the view shows it empty.
                RaisePropertyChanged(() => Themes);
            }
            UpdateSelectedIndex();
            Loading = false;
        }

        private void UpdateSelectedIndex()
        {
            if (Themes != null && Themes.Count > 0)
            {
                string currentThemeName = m_wfmConfigurationService.AppTheme?.Name;
                // Matches by name against the theme now applied; when nothing matches,
                // CurrentThemeIndex keeps its previous value.
                var current = Themes.FirstOrDefault(x => x.ThemeName == currentThemeName);

                if (current != null)
                    CurrentThemeIndex = Themes.IndexOf(current);
            }
        }

        private void OnThemeSelected(ConfigPortalThemeManifestEntry entry)
		{
			if (ChangingTheme)
				return;

            // With a URL, the result arrives later through OnThemeUpdated or OnThemeDownloadError;
            // without one, the theme is set by name and the view closes at once.
            if (!string.IsNullOrEmpty(entry.ThemeUrl))
			{
				ChangingTheme = true;
				m_configPortal.DownloadAndApplyTheme(entry, OnThemeUpdated, OnThemeDownloadError);
			}
			else
			{
                m_wfmConfigurationService.SetTheme(entry.ThemeName);
				OnThemeUpdated();
			}
		}
			
		private void OnThemeUpdated()
		{
			ChangingTheme = false;
			Close(ViewCloseType.Back);	
		}

		private void OnThemeDownloadError()
		{
			// The view stays open with the flag cleared, so the user can pick again or close.
			ChangingTheme = false;
		}

		public void OnCloseRequested()
		{
			// Closing is refused while a theme download is still running.
			if (ChangingTheme)
				return;

			Close();
		}
	}
}

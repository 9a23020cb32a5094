/*
 * Loads the read-only profile sections for the site of the current ESS module and shows them, or a
 * localised error when the service returns null. The same load runs on init and again when the
 * edit screen returns with SavedSuccessfully set.
 */
using System.Collections.Generic;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// The employee's profile, read-only, for the ESS module's current site; OnEdit opens the edit screen.
    /// </summary>
    public class MyProfileViewModel : WFMViewModel
    {
        protected readonly IMyProfileService m_myProfileService;
        protected readonly IJDASessionService m_peldavikSessionService;
        protected readonly ISpinnerService m_spinner;

        List<MyProfileSection> m_items;
        string m_error;

        protected override string AnalyticsViewModelName => "ESS: My Profile";

        public List<MyProfileSection> Items
        {
            get => m_items;
            set
            {
                m_items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public string Error
        {
            get => m_error;
            set
            {
                m_error = value;
                RaisePropertyChanged(() => Error);
            }
        }

        public MyProfileViewModel(IConfigurationService configService, IStringService localiser, IMyProfileService myProfile, IJDASessionService peldavikSessionService, ISpinnerService spinnerService)
            : base(configService, localiser)
        {
            m_myProfileService = myProfile;
            m_peldavikSessionService = peldavikSessionService;
            m_spinner = spinnerService;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Title = Localiser.Get("my_profile");
            Load();
        }

        /// <summary>A saved edit shows at once: the profile is read again.</summary>
        public override void OnViewDidReturn(IConfiguration values)
        {
            base.OnViewDidReturn(values);
            if (values.GetBoolean("SavedSuccessfully"))
                Load();
        }

        /// <summary>
        /// It is async void, so init and return carry on at once; Loading covers the time until
        /// Items arrives.
        /// </summary>
        private async void Load()
        {
            Loading = true;
            // The site id is null when the ESS module or its current site is missing, and it is
            // passed on as null.
            var siteId = m_peldavikSessionService.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;
            Items = await m_myProfileService.GetReadOnlyData(siteId, Token);
            // Error is reset to an empty string on success, so a message from an earlier failed
            // load does not stay on screen.
            Error = Items == null ? Localiser.Get("my_profile_no_data_error") : string.Empty;
            Loading = false;
        }

        public void OnEdit()
        {
            // No parameters go to the edit screen; its SavedSuccessfully result is what brings the
            // reload.
            ShowViewModel<MyProfileEditViewModel>();
        }
    }
}

/*
 * Shows the terms of use and either records acceptance or signs the user out. Init loads the HTML
 * and blocks the post-login popup. Accepting records the acceptance for the session username and
 * closes, and on close the popup is re-enabled and shown. Cancelling, or pausing the view before
 * accepting, signs out and closes. The Accepted flag links OnAccept, OnViewClosed and
 * OnViewPaused, so it must be set before Close runs.
 */
using System;
using Consortium.Client.Core;
using Consortium.App.Core;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ViewModels
{
    public class TermsOfUseViewModel : WFMViewModel
    {
        private readonly SessionService m_session;
        private readonly ITermsOfUseService m_tosService;
        private readonly IJDASessionService m_peldavikSession;
        private readonly ISpinnerService m_spinnerService;
        private readonly ILoginMessagePopupService m_loginMessagePopupService;
        private string m_termsOfServiceHTMLString;
        private bool m_accepted;
        private bool m_isCancelling;

        protected override string AnalyticsViewModelName
        {
            get
            {
                return "Core: Terms Of Use";
            }
        }

        public string TermsOfServiceHTMLString
        {
            get
            {
                return m_termsOfServiceHTMLString;
            }
            set
            {
                m_termsOfServiceHTMLString = value;
                RaisePropertyChanged(() => TermsOfServiceHTMLString);
            }
        }

        public bool Accepted
        {
            get
            {
                return m_accepted;
            }
            set
            {
                m_accepted = value;
                RaisePropertyChanged(() => Accepted);
            }
        }

        public bool IsCancelling
        {
            get
            {
                return m_isCancelling;
            }
            set
            {
                m_isCancelling = value;
                RaisePropertyChanged(() => IsCancelling);
            }
        }

        public TermsOfUseViewModel(SessionService session,
                                   ITermsOfUseService tosService,
                                   IJDASessionService peldavikSession,
                                   ISpinnerService spinnerService,
                                   IConfigurationService config,
                                   IStringService localiser,
                                   ILoginMessagePopupService loginMessagePopupService) : base(config, localiser)
        {
            m_session = session;
            m_tosService = tosService;
            m_peldavikSession = peldavikSession;
            m_spinnerService = spinnerService;
            m_loginMessagePopupService = loginMessagePopupService;
        }

        public void Init()
        {
            // When the service has no current terms, the HTML string stays null.
            if (m_tosService.CurrentToS != null)
            {
                TermsOfServiceHTMLString = m_tosService.HTMLToSString;
            }

            // Prevent popup coming up as we showing ToS page from SSO
            m_loginMessagePopupService.CanBeShown = false;
        }

        public override void OnViewClosed()
        {
            base.OnViewClosed();

            // Only show if accepted and then shown in the SSO flow
            if (Accepted)
            {
                m_loginMessagePopupService.CanBeShown = true;
                m_loginMessagePopupService.ShowPostLoginPopup();
            }
        }

        public override async void OnViewPaused()
        {
            // Leaving the screen without accepting counts as declining, so the session is signed
            // out; once Accepted is true a pause does nothing, not even the base call.
            if (!Accepted)
            {
                base.OnViewPaused();
                await m_session.SignOutAsync();
                Close();
            }
        }

        public void OnAccept()
        {
            // Set before Close so that OnViewClosed sees true and re-enables the popup.
            Accepted = true;
            m_tosService.MarkUserAsAccepted(m_peldavikSession.Username);
            Close();
        }

        public async void OnCancel()
        {
            // Ignores further taps while sign-out is still being awaited.
            if (IsCancelling)
            {
                return;
            }

            IsCancelling = true;
            SpinnerToken spinnerToken = null;

            try
            {
                spinnerToken = m_spinnerService.Show(Localiser.Get("session_signing_out", "Signing out..."));
                await m_session.SignOutAsync();
            }
            finally
            {
                // The token is null if Show threw, so Dismiss runs only for a spinner that was
                // actually shown; Close runs even if SignOutAsync throws.
                if (spinnerToken != null)
                {
                    m_spinnerService.Dismiss(spinnerToken);
                }

                Close();
            }
        }
    }
}

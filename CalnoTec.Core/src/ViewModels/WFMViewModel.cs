/*
 * Common base for the app's view models. It resolves analytics, alerts, sign-out events, load-time
 * recording and the login popup from the container. A "ScreenLoad" timer starts at construction
 * and stops, together with "Login", when Loading goes from true to false, which also shows the
 * post-login popup. Screen views are tracked on init and on return. Closing the view or signing
 * out cancels Token, detaches the sign-out handler and dismisses all alerts.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using System.Threading;
using TinyIoC;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ViewModels
{
    public abstract class WFMViewModel : AppViewModel
    {
        private readonly IAlertBox m_alertService;
        private readonly IAnalyticsService m_analyticsService;
        private readonly ISessionEventService m_sessionService;
        private readonly IAppSpeedRecordingService m_appSpeedRecordingService;
        private readonly ILoginMessagePopupService m_loginMessagePopupService;

        private bool m_loading;

        /// <summary>
        /// One source for the lifetime of the view model; it is never recreated, so Token stays
        /// cancelled after the view closes or the user signs out.
        /// </summary>
        CancellationTokenSource m_cancelSource = new CancellationTokenSource();

        /// <summary>
        /// A null or empty name turns off screen-view tracking but is still passed to the timer
        /// stops.
        /// </summary>
        protected abstract string AnalyticsViewModelName { get; }

        public CancellationToken Token
        {
            get
            {
                return m_cancelSource.Token; 
            }
        }

        public override bool Loading
        {
            get
            {
                return m_loading;
            }
            protected set
            {
                bool oldValue = m_loading;
                m_loading = value;
                RaisePropertyChanged(() => Loading);

                // Only a true-to-false change counts as a finished load; setting false again while
                // already false does nothing, and each separate load fires LoadComplete again.
                if (!m_loading && oldValue)
                {
                    LoadComplete();
                }
            }
        }

        public WFMViewModel(IConfigurationService config, IStringService localiser) : base(config, localiser)
        {
            m_analyticsService = TinyIoC.TinyIoCContainer.Current.Resolve<IAnalyticsService>();
            m_alertService = TinyIoC.TinyIoCContainer.Current.Resolve<IAlertBox>();
            m_sessionService = TinyIoC.TinyIoCContainer.Current.Resolve<ISessionEventService>();
            m_appSpeedRecordingService = TinyIoC.TinyIoCContainer.Current.Resolve<IAppSpeedRecordingService>();
            m_loginMessagePopupService = TinyIoC.TinyIoCContainer.Current.Resolve<ILoginMessagePopupService>();

            // Detached in CloseViewModelState so a closed view model no longer reacts to sign-out.
            m_sessionService.OnSignOut += OnSignOut;

            m_appSpeedRecordingService.Start("ScreenLoad");
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            RegisterAnalyticScreenView();
        }

        public override void OnViewDidReturn(IConfiguration values)
        {
            base.OnViewDidReturn(values);
            RegisterAnalyticScreenView();
        }

        public override void OnViewClosed()
        {
            base.OnViewClosed();
            CloseViewModelState();
        }

        private void OnSignOut(object sender, string message)
        {
            CloseViewModelState();
        }

        private void RegisterAnalyticScreenView()
        {
            if (string.IsNullOrEmpty(AnalyticsViewModelName))
            {
                return;
            }

            m_analyticsService.TrackScreenView(AnalyticsViewModelName);
        }

        private void CloseViewModelState()
        {
            if (m_cancelSource != null)
            {
                m_cancelSource.Cancel();
            }

            if (m_sessionService != null)
            {
                m_sessionService.OnSignOut -= OnSignOut;
            }

            if (m_alertService != null)
            {
                m_alertService.DismissAll();
            }
        }

        protected virtual void LoadComplete()
        {
            // Both timers are stopped on every completed load, tagged with this screen's analytics
            // name.
            m_appSpeedRecordingService.Stop("Login", AnalyticsViewModelName);
            m_appSpeedRecordingService.Stop("ScreenLoad", AnalyticsViewModelName);

            m_loginMessagePopupService.ShowPostLoginPopup();
        }
    }
}

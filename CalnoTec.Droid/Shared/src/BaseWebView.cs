/*
 * Provides an abstract activity that hosts a video-capable web view under a header holding
 * refresh, back, forward, open-in-browser and home controls. OnCreate finds the views, configures
 * the web view and attaches the click and page-finished handlers. OnStop detaches every one of
 * those handlers, and OnRestart runs setup again to reattach them, so the two must stay in step.
 * The back and forward buttons are kept in sync with the web view's history through the chrome
 * client's page-loading-finished event. Rotation is handled in place, and the header is hidden in
 * landscape.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Consortium.Client.Droid;
using System;

namespace CalnoTec.Droid.Shared {
    /// <summary>
    /// Declaring screen size and orientation as handled changes means a rotation keeps this
    /// instance alive and calls OnConfigurationChanged instead of recreating the activity, so the
    /// web view keeps its page and history.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Sensor)]
    public abstract class BaseWebView : ConsortiumActivity {
        protected override ScreenOrientation Orientation => ScreenOrientation.Sensor;

        private CalnoTec.Droid.Shared.Controls.VideoEnabledWebView m_webView;
        private View m_webViewPlaceholder;
        private ViewGroup m_fullscreenPlaceholder;
        private View m_webHeaderView;

        private Controls.VideoEnabledWebChromeClient m_webChromeClient;

        private Button HomeBarButton;
        private ImageButton m_refreshButton;
        private ImageButton m_goBackButton;
        private ImageButton m_goForwardButton;

        protected RelativeLayout WebViewNavigationBar { get; private set; }
        protected ImageButton OpenInNativeBrowserButton { get; private set; }

        /// <summary>
        /// Setting the URL loads it at once, so it can only be set after OnCreate has found the web
        /// view; the stored value is what the home button reloads.
        /// </summary>
        public System.Uri WebViewURL { set { m_webViewURL = value; m_webView.LoadUrl(value.ToString()); } get { return m_webViewURL; } }
        private System.Uri m_webViewURL;


        /// <summary>
        /// Uses the shared BaseWebView layout; a subclass passing another layout must still supply
        /// every view id looked up below.
        /// </summary>
        public BaseWebView() : base(Resource.Layout.BaseWebView) { }
        public BaseWebView(int layout) : base(layout) { }
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) {
            base.OnConfigurationChanged(newConfig);
            orientationChanged();

            // Landscape hides the header to give the page the full height; any other orientation
            // shows it again.
            void orientationChanged() {
                if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape) { //orientation changed to Landscape
                    m_webHeaderView.Visibility = ViewStates.Gone;
                }
                else {
                    m_webHeaderView.Visibility = ViewStates.Visible;
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState) {
            // The no-title feature is requested before base.OnCreate, which sets the content view;
            // Android rejects window feature requests made after content is set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);

            setupWebview();
            setupHomeButton();

            void setupWebview() {
                // Setup only runs while the web view hasn't been found yet, and SetupHeader is
                // called only from here, so the header is sized once.
                if (m_webView == null) {
                    SetupWebView();
                    SetupHeader();
                }
            }

            void setupHomeButton() {
                SetupHomeButton();
            }
        }


        protected override void OnRestart() {
            // OnStop removed every handler, so restarting repeats the setup to reattach them and
            // then syncs the back and forward buttons with the web view's current history.
            base.OnRestart();
            SetupWebView();
            WebChromeClient_PageLoadingFinished();
            SetupHomeButton();
        }

        private void HomeBarButton_Click(object sender, EventArgs e) {
            m_webView.LoadUrl(WebViewURL.ToString());
        }

        /// <summary>
        /// Back and forward start disabled and are enabled only when PageLoadingFinished reports
        /// history in that direction.
        /// </summary>
        private void SetupWebView() {
            m_webView = FindViewById<Controls.VideoEnabledWebView>(Resource.Id.video_web_view);
            WebViewNavigationBar = FindViewById<RelativeLayout>(Resource.Id.web_view_navigation_bar);
            m_refreshButton = FindViewById<ImageButton>(Resource.Id.refresh_button);
            m_goBackButton = FindViewById<ImageButton>(Resource.Id.back_button);
            m_goForwardButton = FindViewById<ImageButton>(Resource.Id.forward_button);
            OpenInNativeBrowserButton = FindViewById<ImageButton>(Resource.Id.open_in_chrome_button);

            m_refreshButton.Click += RefreshButton_Click;
            m_goBackButton.Enabled = false;
            m_goBackButton.Click += BackButton_Click;
            m_goForwardButton.Enabled = false;
            m_goForwardButton.Click += ForwardButton_Click;
            OpenInNativeBrowserButton.Click += OpenInNativeBrowserButton_Click;

            WebSettings webSettings = m_webView.Settings;
            webSettings.JavaScriptEnabled = true;
            // With overview mode and a wide viewport, an initial scale of 1 percent makes the page
            // open zoomed out to fit the screen width.
            webSettings.LoadWithOverviewMode = true;
            webSettings.UseWideViewPort = true;

            m_webView.SetInitialScale(1);

            m_webViewPlaceholder = FindViewById<View>(Resource.Id.web_view_placeholder);
            m_fullscreenPlaceholder = FindViewById<ViewGroup>(Resource.Id.video_web_view_placeholder);

            // The chrome client gets both placeholders so it can move video into the fullscreen
            // container and back; its finished event drives the button states.
            m_webChromeClient = new Controls.VideoEnabledWebChromeClient(m_webViewPlaceholder, m_fullscreenPlaceholder);
            m_webChromeClient.PageLoadingFinished += WebChromeClient_PageLoadingFinished;
            m_webView.SetWebChromeClient(m_webChromeClient);
        }
        private void SetupHomeButton() {
            HomeBarButton = FindViewById<Button>(Resource.Id.webview_home_button);
            HomeBarButton.Click += HomeBarButton_Click;
        }

        private void RefreshButton_Click(object sender, EventArgs e) {
            m_webView.Reload();
        }

        private void BackButton_Click(object sender, EventArgs e) {
            if (m_webView.CanGoBack()) {
                m_webView.GoBack();
            }
        }

        private void ForwardButton_Click(object sender, EventArgs e) {
            if (m_webView.CanGoForward()) {
                m_webView.GoForward();
            }
        }

        private void OpenInNativeBrowserButton_Click(object sender, EventArgs e) {
            // Hands the page currently shown, not WebViewURL, to whichever app handles view
            // intents for it.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(m_webView.Url));
            StartActivity(intent);
        }

        private void WebChromeClient_PageLoadingFinished() {
            m_goBackButton.Enabled = m_webView.CanGoBack();
            m_goForwardButton.Enabled = m_webView.CanGoForward();
        }

        private void SetupHeader() {
            m_webHeaderView = FindViewById<View>(Resource.Id.web_view_header);
            // Reads the theme's action bar height in pixels and applies it to the header;
            // GetDimension falls back to 0 if the theme doesn't define it.
            int[] styledAttributes = { Android.Resource.Attribute.ActionBarSize };
            Android.Content.Res.TypedArray actionBarSizeTypedArray = m_webHeaderView.Context.Theme.ObtainStyledAttributes(styledAttributes);
            ViewGroup.LayoutParams linerLayoutParams = m_webHeaderView.LayoutParameters;
            linerLayoutParams.Height = (int)actionBarSizeTypedArray.GetDimension(0, 0);
            m_webHeaderView.LayoutParameters = linerLayoutParams;
        }

        protected override void OnPause() {
            base.OnPause();
            // Null-conditional because the web view is only set once setup has run.
            m_webView?.OnPause();
        }

        protected override void OnResume() {
            base.OnResume();
            m_webView?.OnResume();
        }

        protected override void OnStop() {
            base.OnStop();

            // Unsubscribing here keeps handlers from piling up, since OnRestart subscribes them
            // again.
            m_refreshButton.Click -= RefreshButton_Click;
            m_goBackButton.Click -= BackButton_Click;
            m_goForwardButton.Click -= ForwardButton_Click;
            OpenInNativeBrowserButton.Click -= OpenInNativeBrowserButton_Click;

            m_webChromeClient.PageLoadingFinished -= WebChromeClient_PageLoadingFinished;
            HomeBarButton.Click -= HomeBarButton_Click;
        }
    }
}

/*
 * Activity that shows a web page in a video-capable web view below a header bar. The bound start
 * URL is pushed into the WebViewURL setter, which loads it; the getter always returns null. Setup
 * runs in OnCreate before the binding is applied, so the web view exists when the first URL
 * arrives. The activity handles rotation itself: it hides the header in landscape and shows it
 * otherwise, and it pauses and resumes the web view along with the activity.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.ViewModels;
using CalnoTec.Droid.Shared.Controls;
using Java.Interop;
using Android.Graphics;

namespace CalnoTec.Droid.Shared.Views
{
    /// <summary>
    /// Declaring these changes makes rotation call OnConfigurationChanged instead of recreating the
    /// activity, so the loaded page stays in place.
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class CareersWebPageView : ConsortiumNavigationView
    {
        protected override Android.Content.PM.ScreenOrientation Orientation
        {
            get { return Android.Content.PM.ScreenOrientation.Sensor; }
        }

        public Uri WebViewURL
        {
            get { return null; }
            set
            {
                m_webView.LoadUrl(value.ToString());
            }
        }

        private VideoEnabledWebView m_webView;
        private View m_webViewPlaceholder;
        private ViewGroup m_fullscreenPlaceholder;
        private View m_webHeaderView;
        private VideoEnabledWebChromeClient m_webChromeClient;

        public CareersWebPageView() : base(Resource.Layout.CareersWebPageView)
        {
        }

        public CareersWebPageView(int layout) : base(layout)
        {
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                m_webHeaderView.Visibility = ViewStates.Gone;
            }
            else
            {
                m_webHeaderView.Visibility = ViewStates.Visible;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Android accepts window features only before content is set, so this call comes
            // before base.OnCreate.
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);

            if (m_webView == null)
            {
                SetupWebView();
                SetupHeader();
            }

            this.CreateBindingSet<CareersWebPageView, CareersWebPageViewModel>()
                .Bind(this).For(v => v.WebViewURL).To(vm => vm.StartURL)
                .Apply();
        }

        private void SetupWebView()
        {
            m_webView = FindViewById<VideoEnabledWebView>(Resource.Id.video_web_view);

            var settings = m_webView.Settings;
            settings.JavaScriptEnabled = true;
            settings.LoadWithOverviewMode = true;
            settings.UseWideViewPort = true;

            // Together with overview mode and the wide viewport, a 1 percent initial scale lets
            // the page open zoomed out to fit the screen width.
            m_webView.SetInitialScale(1);

            m_webViewPlaceholder = FindViewById<View>(Resource.Id.web_view_placeholder);
            m_fullscreenPlaceholder = FindViewById<ViewGroup>(Resource.Id.video_web_view_placeholder);

            m_webChromeClient = new VideoEnabledWebChromeClient(m_webViewPlaceholder, m_fullscreenPlaceholder);
            m_webView.SetWebChromeClient(m_webChromeClient);
        }

        private void SetupHeader()
        {
            m_webHeaderView = FindViewById<View>(Resource.Id.web_view_header);
            TypedArray styledAttributes = m_webHeaderView.Context.Theme.ObtainStyledAttributes(new[] { Android.Resource.Attribute.ActionBarSize });
            Android.Views.ViewGroup.LayoutParams layoutParameters = m_webHeaderView.LayoutParameters;
            // The header height is set to the theme's action bar size. GetDimension returns 0 if
            // the attribute is missing.
            layoutParameters.Height = (int)styledAttributes.GetDimension(0, 0f);
            m_webHeaderView.LayoutParameters = layoutParameters;
        }

        protected override void OnPause()
        {
            base.OnPause();

            m_webView?.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            m_webView?.OnResume();
        }
    }
}

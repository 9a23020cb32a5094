/*
 * Holds a WebView subclass with the constructors that Android and the runtime need, and a chrome
 * client that swaps a full-screen video in for the page. OnShowCustomView hides the non-video
 * view, adds the video to the holder so that it fills it, and keeps the callback. OnHideCustomView
 * reverses these steps and reports back through that callback. OnProgressChanged raises
 * PageLoadingFinished when progress reaches 100.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;

namespace CalnoTec.Droid.Shared.Controls
{
    /// <summary>A web view that can show its page's video full screen through a VideoEnabledWebChromeClient.</summary>
    public class VideoEnabledWebView : WebView
    {
        public VideoEnabledWebView(Context context) : base(context) { }
        public VideoEnabledWebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public VideoEnabledWebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        /// <summary>
        /// The runtime uses this constructor when it wraps an existing Java object.
        /// </summary>
        protected VideoEnabledWebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>
    /// Moves a video into the full-screen holder (hiding the page's placeholder) while it plays full
    /// screen, and back; tells when a page has finished loading.
    /// </summary>
    public class VideoEnabledWebChromeClient : WebChromeClient
    {
        private readonly View m_activityNonVideoView;
        private readonly ViewGroup m_activityVideoView;
        private ICustomViewCallback m_videoCallback;

        public VideoEnabledWebChromeClient(View activityNonVideoView, ViewGroup activityVideoView)
        {
            m_activityNonVideoView = activityNonVideoView;
            m_activityVideoView = activityVideoView;
        }

        public event Action PageLoadingFinished;

        public bool IsVideoFullscreen { get; private set; }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            if (newProgress == 100)
                PageLoadingFinished?.Invoke();
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            IsVideoFullscreen = true;
            m_videoCallback = callback;
            m_activityNonVideoView.Visibility = ViewStates.Invisible;
            m_activityVideoView.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            m_activityVideoView.Visibility = ViewStates.Visible;
        }

        public override void OnHideCustomView()
        {
            // A hide call with no show before it is ignored, so the views are not touched and no
            // callback is invoked.
            if (!IsVideoFullscreen)
                return;
            IsVideoFullscreen = false;
            m_activityVideoView.Visibility = ViewStates.Invisible;
            m_activityVideoView.RemoveAllViews();
            m_activityNonVideoView.Visibility = ViewStates.Visible;
            // Tells the web view that its custom view is gone. The reference is then dropped so
            // that the callback is not held after the video ends.
            m_videoCallback?.OnCustomViewHidden();
            m_videoCallback = null;
        }
    }
}
